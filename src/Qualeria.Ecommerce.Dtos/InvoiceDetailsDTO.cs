/*
 * Holds a supplier invoice together with its lines. Lines, SupplierName and AccountNumber start
 * out null despite their non-nullable types, so whoever builds this object must assign them before
 * any code iterates Lines or reads those fields.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Represents the detailed version of a supplier invoice, including the lines
    /// </summary>
    public class InvoiceDetailsDTO
    {
        public Guid Id { get; set; }
        public List<InvoiceLineDTO> Lines { get; set; } = null!;
        public string? ProjectNumber { get; set; }
        public string SupplierName { get; set; } = null!;
        public string? SuppliersVatRegistrationNumber { get; set; }
        /// <summary>
        /// Total is a single double kept apart from the line amounts; nothing in this class derives
        /// it from Lines.
        /// </summary>
        public double Total { get; set; }
        public string? InvoiceNumber { get; set; }
        public DateTime PurchaseDate { get; set; }
        public DateTime DueDate { get; set; }
        public string? OrderNumber { get; set; }
        public string AccountNumber { get; set; } = null!;
    }
}
