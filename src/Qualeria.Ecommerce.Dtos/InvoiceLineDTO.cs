/*
 * Describes one line of a supplier invoice: article identifiers, VAT rate, gross and net amounts,
 * unit and a selection flag.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    public class InvoiceLineDTO
    {
        public Guid Id { get; set; }
        public string? LineNumber { get; set; }
        public string? NobbArticleNumber { get; set; }
        public string? SuppliersArticleNumber { get; set; }
        /// <summary>
        /// Kept as a string, so leading zeros of a GTIN survive, unlike the long Gtin in the price
        /// request types.
        /// </summary>
        public string? GlobalTradeItemNumber { get; set; }
        public double VatRate { get; set; }
        public string? Description { get; set; }
        public double LineItemGrossAmount { get; set; }
        public double LineItemNetAmount { get; set; }
        public string? UnitSymbol { get; set; }
        public bool IsSelected { get; set; }
    }
}
