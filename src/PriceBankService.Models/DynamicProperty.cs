/*
 * A named property whose value is stored as a string, with the identity fields from BaseModel.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class DynamicProperty : BaseModel
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
