/*
 * A typed identifier value, used in the Identifiers lists of Product and ResourceSearch.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class IdentifierConnection
    {
        public string Value { get; set; }
        public string Type { get; set; }
    }
}
