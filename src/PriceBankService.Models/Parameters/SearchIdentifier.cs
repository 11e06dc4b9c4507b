/*
 * One identifier criterion, matching IdentifierConnection's type and value pair.
 */
namespace PriceBankService.Models.Parameters
{
    public class SearchIdentifier
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }
}
