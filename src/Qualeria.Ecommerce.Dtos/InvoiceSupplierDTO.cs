/*
 * Pairs an invoice supplier's Guid with its name.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    public class InvoiceSupplierDTO
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = null!;
    }
}
