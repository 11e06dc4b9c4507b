/*
 * Summarizes a supplier invoice without its lines. PurchaseDate and DueDate are non-nullable, so
 * an unset date reads as DateTime.MinValue.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    public class InvoiceDTO
    {
        public Guid Id { get; set; }
        public string? InvoiceNumber { get; set; }
        public double Total { get; set; }
        public string? ProjectNumber { get; set; }
        public string? SupplierOrgNo { get; set; }
        public string SupplierName { get; set; } = null!;
        public DateTime PurchaseDate { get; set; }
        public DateTime DueDate { get; set; }
        public bool Ignored { get; set; }
    }
}
