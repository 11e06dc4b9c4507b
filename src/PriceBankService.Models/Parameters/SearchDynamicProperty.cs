/*
 * One dynamic property criterion: a property Id, a value and an operator string.
 */
namespace PriceBankService.Models.Parameters
{
    public class SearchDynamicProperty
    {
        public string Id { get; set; }
        public string Value { get; set; }
        public string Operator { get; set; }
    }
}
