/*
 * Flattened element document for search results, keeping number, price, dimension and unit name
 * next to its classifications and dynamic properties, which the two interfaces expose to code that
 * handles several search types alike.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class ElementSearch : BaseSearch, IHasClassifications, IHasDynamicProperties
    {
        public List<ClassificationConnection> Classifications { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public string Number { get; set; }
        public decimal? Price { get; set; }
        public string Dimension { get; set; }
        public string UnitName { get; set; }
    }
}
