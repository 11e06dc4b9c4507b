/*
 * Search document and result wrapper for element groups. ElementGroupSearch has the same fields as
 * ElementSearch and implements both IHasClassifications and IHasDynamicProperties, so its
 * classifications and dynamic properties can be read through those interfaces.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class ElementGroupSearch : BaseSearch, IHasClassifications, IHasDynamicProperties
    {
        public List<ClassificationConnection> Classifications { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public string Number { get; set; }
        public decimal? Price { get; set; }
        public string Dimension { get; set; }
        public string UnitName { get; set; }
    }
    /// <summary>
    /// Pairs the group hits in Documents with a long Count.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class ElementGroupSearchResult
    {
        public List<ElementGroupSearch> Documents { get; set; }
        public long Count { get; set; }
    }
}
