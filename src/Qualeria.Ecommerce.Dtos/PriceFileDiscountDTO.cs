namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Represents a discount given by the supplier on either a product
    /// or productgroup
    /// </summary>
    public class PriceFileDiscountDTO
    {
        /// <summary>
        /// If this is true, it means that the DiscountPercent 
        /// applies to a product. Otherwise it applies to
        /// a productgroup
        /// </summary>
        public bool IsDiscountOnProduct { get; set; }

        /// <summary>
        /// If IsDiscountOnProduct is true, this will be a value
        /// tied to a supplier product. 
        /// This can be ItemNo, NOBBNo, ELNo or Gtin
        /// </summary>
        public string? ProductNo { get; set; }

        /// <summary>
        /// Applies when IsDiscountOnProduct is false.
        /// </summary>
        public string? ProductGroupNo { get; set; }
        public string? ProductGroupName { get; set; }

        /// <summary>
        /// If IsDiscountOnProduct is false, this will
        /// be not null.
        /// </summary>
        public decimal? DiscountPercent { get; set; }

        /// <summary>
        /// Can be shown if IsDiscountOnProduct is false.
        /// Represents a fixed price for the product or productgroup
        /// </summary>
        public decimal? FixedPrice { get; set; }
    }
}
