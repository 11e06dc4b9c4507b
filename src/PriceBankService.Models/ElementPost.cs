/*
 * Links a Post into an element with optional Order and Amount and a required decimal Factor.
 */
namespace PriceBankService.Models
{
    public class ElementPost
    {
        public int? Order { get; set; }

        public double? Amount { get; set; }

        public Post Post { get; set; }

        public decimal Factor { get; set; }
    }
}
