/*
 * A product listed under a Resource, with an optional Price, unit, identifiers and Url. UnitFactor
 * is a non-nullable double, so a product deserialized without it gets 0.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{

    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class Product
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public decimal? Price { get; set; }
        public string UnitId { get; set; }
        public string UnitName { get; set; }
        public List<IdentifierConnection> Identifiers { get; set; }
        public double UnitFactor { get; set; }
        public string Url { get; set; }
    }

}
