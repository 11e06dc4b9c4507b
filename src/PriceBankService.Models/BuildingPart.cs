/*
 * Names a building part by ID, code and name; BuildingAccount uses it to say which part an account
 * covers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class BuildingPart
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }
}
