/*
 * Ties a Resource into a post: Usage is required and reads 0 when absent, TariffUsage is optional,
 * and Factor is a double.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class PostResource
    {
        public decimal Usage { get; set; }
        public decimal? TariffUsage { get; set; }
        public double Factor { get; set; }
        public Resource Resource { get; set; }
    }
}
