/*
 * Defines one article line of a price request and the matching response line. Each response line
 * carries its own Success flag and ErrorMessage, so results are read article by article.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class PriceRequestItem
    {
        /// <summary>
        /// Can be an ArticleNumber, EL-Number or NOBBNumber
        /// </summary>
        public string? ArticleNumber { get; set; }
        public string? ArticleName { get; set; }
        public string? Unit { get; set; }
        public double Amount { get; set; }
        /// <summary>
        /// Gtin is stored as a number, so a GTIN with leading zeros loses them.
        /// </summary>
        public long? Gtin { get; set; }
    }

    public class PriceResponseItem
    {
        public string? ArticleNumber { get; set; }
        public string? ArticleName { get; set; }
        public string? Unit { get; set; }
        /// <summary>
        /// UnitPrice is decimal while the amounts and Discount are double, so combining them needs
        /// an explicit conversion.
        /// </summary>
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// Represents a percentage between 0-100
        /// </summary>
        public double? Discount { get; set; }
        public double? RequestedAmount { get; set; }
        public double? AmountInStock { get; set; }
        public long? Gtin { get; set; }
        public string? ErrorMessage { get; set; }
        public bool Success { get; set; }
        public string? ArticleStatus { get; set; }
    }
}
