/*
 * Links a dynamic property to an item by Id with its name, value and a description; unlike
 * DynamicProperty it has no Version or InternalId.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class DynamicPropertyConnection
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }

    }
}
