/*
 * Pairs an integer amount with a double factor, serialized by Json.NET as amount and factor.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class AdjustmentFactor
    {
        public int Amount { get; set; }
        public double Factor { get; set; }
    }
}
