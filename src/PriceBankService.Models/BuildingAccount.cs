/*
 * One account line of a building: a standard's ID and name, the building part it covers, an
 * optional CostPrSqm and a description.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class BuildingAccount
    {
        public string StandardId { get; set; }

        public string StandardName { get; set; }

        public BuildingPart BuildingPart { get; set; }

        public decimal? CostPrSqm { get; set; }

        public string Description { get; set; }
    }
}
