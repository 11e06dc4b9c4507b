/*
 * Flattened resource document for search results, carrying the resource's identifiers, dimension,
 * SuggestedPrice, unit name and type name; its classifications and dynamic properties are exposed
 * through IHasClassifications and IHasDynamicProperties.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class ResourceSearch : BaseSearch, IHasClassifications, IHasDynamicProperties
    {
        public List<IdentifierConnection> Identifiers { get; set; }
        public string Dimension { get; set; }        
        public decimal? SuggestedPrice { get; set; }
        public string UnitName { get; set; }
        public string TypeName { get; set; }
        public List<ClassificationConnection> Classifications { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
    }
}
