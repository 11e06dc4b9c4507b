/*
 * Flattened post document for search results, with price, dimension and unit name; unlike
 * ElementSearch it has no Number, and its classifications and dynamic properties are exposed
 * through the two interfaces.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class PostSearch : BaseSearch, IHasClassifications, IHasDynamicProperties
    {
        public List<ClassificationConnection> Classifications { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public decimal? Price { get; set; }
        public string Dimension { get; set; }
        public string UnitName { get; set; }
    }
}
