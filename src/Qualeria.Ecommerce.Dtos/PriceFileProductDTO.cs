using System;

namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Represents information about an orderable product
    /// registered under a given supplier.
    /// Information relates to customers connected to pricefiles
    /// from a supplier gln - and this can vary between customers.
    /// </summary>
    public class PriceFileProductDTO
    {
        /// <summary>
        /// This is an identifier from the system of the supplier
        /// prices are connected to
        /// </summary>
        public string? ItemNo { get; set; }

        /// <summary>
        /// This is a number registered by the supplier in the freefield
        /// of the NOBB-database
        /// </summary>
        public string? ElNo { get; set; }

        /// <summary>
        /// This is a uniquenumber for a given product in the NOBB-database
        /// </summary>
        public string? NobbNo { get; set; }
        public string? NrfNo { get; set; }
        public string? GtinNumber { get; set; }
        /// <summary>
        /// This is the supplier name for a given product
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Ean and GtinNumber are separate fields and may each be filled on their own.
        /// </summary>
        public string? Ean { get; set; }
        public string? UnitName { get; set; }
        public string? ItemGroupNo { get; set; }
        /// <summary>
        /// This is not provided by all suppliers
        /// </summary>
        public string? ItemGroupName { get; set; }
        /// <summary>
        /// The dealer, cost and retail prices are nullable. Null means the supplier did not provide
        /// that price, not a price of zero.
        /// </summary>
        public decimal? DealerPrice { get; set; }
        /// <summary>
        /// How much is the product from the supplier priced from Qualeria
        /// </summary>
        public decimal? CostPrice { get; set; }
        public decimal? RetailPrice { get; set; }
        
        /// <summary>
        /// The date the price is either confirmed to be recent, or updated
        /// </summary>
        public DateTime? PriceDate { get; set; }
        /// <summary>
        /// Discontinued items may still appear in the file.
        /// </summary>
        public bool IsDiscontinued { get; set; }
    }
}
