/*
 * One priced cell of a matrix row, keyed by an element ID.
 */
namespace PriceBankService.Models
{
    public class AlternativeColumnItem
    {
        public string ElementID { get; set; }
        public decimal Price { get; set; }
    }
}
