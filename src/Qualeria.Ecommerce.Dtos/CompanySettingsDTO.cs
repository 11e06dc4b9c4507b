/*
 * Carries per-company settings: an organization number, whether supplier invoices are enabled and
 * since when, the invoice supplier's Guid, a connection flag and a client key.
 */
using System;
using System.Dynamic;

namespace Qualeria.Ecommerce.Dtos
{
    public class CompanySettingsDTO
    {
        public string? OrganizationNumber { get; set; }
        public bool SupplierInvoicesEnabled { get; set; }
        public DateTimeOffset? SupplierInvoicesEnabledDate { get; set; }
        public Guid? InvoiceSupplierId { get; set; }
        public bool PowerofficeConnectionActive { get; set; }
        public string? TripletexClientKey { get;set; }
    }
}
