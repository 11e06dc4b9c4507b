/*
 * The post counterpart of BuildingElement: a Post placed in a building with a unit price and an
 * optional amount, but with a string StandardId instead of a Guid.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class BuildingPost
    {
        public string StandardId { get; set; }

        public string StandardName { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal? Amount { get; set; }

        public Post Post { get; set; }
    }
}
