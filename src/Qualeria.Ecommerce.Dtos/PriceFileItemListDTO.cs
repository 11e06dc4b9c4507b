using System.Collections.Generic;

namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Represents the file(s) that suppliers can make 
    /// available for fetching prices to customers.
    /// This object is dynamically constructed based on different
    /// PriceFileSettings, and can vary depending on the file format receiving application.
    /// The most common is to have two separate file types, one for products,
    /// and another for discounts.
    /// But in some cases the supplier have chosen to separate productgroup discounts from
    /// discounts related to a specific product.
    /// In these cases the file will contain three sets of files, one for
    /// products, productgroup discounts, and tailored discounts
    /// </summary>
    public class PriceFileItemListDTO
    {
        /// <summary>
        /// Neither list is created empty, so both must be assigned before they are enumerated.
        /// </summary>
        public List<PriceFileProductDTO> Products { get; set; } = null!;
        public List<PriceFileDiscountDTO> Discounts { get; set; } = null!;


    }

    /// <summary>
    /// All selects products and discounts together.
    /// </summary>
    public enum PricefileItemType
    {
        Products,
        Discounts,
        All
    }
}
