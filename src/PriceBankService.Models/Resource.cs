/*
 * A resource with BaseModel identity, type code and name, unit and dimension, keywords, tags,
 * classifications and dynamic properties, and the Product list offering it.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class Resource : BaseModel
    {
        public string Dimension { get; set; }
        public string Name { get; set; }
        public string TypeCode { get; set; }
        public string TypeName { get; set; }
        public List<string> Keywords { get; set; }
        public List<TagConnection> Tags { get; set; }
        public List<Product> Products { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public string UnitId { get; set; }
        public string UnitName { get; set; }
        public List<ClassificationConnection> Classifications { get; set; }
        /// <summary>
        /// Null when unset, independent of any Price on its products.
        /// </summary>
        public decimal? SuggestedPrice { get; set; }
    }
}
