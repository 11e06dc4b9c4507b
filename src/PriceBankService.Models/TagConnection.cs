/*
 * A tag attached to an element, post or resource, by Id and name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class TagConnection
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
