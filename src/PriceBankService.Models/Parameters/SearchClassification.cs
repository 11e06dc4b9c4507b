/*
 * One classification criterion: a type paired with a value.
 */
namespace PriceBankService.Models.Parameters
{
    public class SearchClassification
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
