/*
 * A post with BaseModel identity, unit and descriptive fields, an optional Price, adjustment
 * factors, and the PostResource entries that tie it to resources with usage and factor.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class Post : BaseModel
    {
        public string Name { get; set; }
        /// <summary>
        /// A string here, while Element and ElementGroup use a nullable Guid for UnitId.
        /// </summary>
        public string UnitId { get; set; }
        public string UnitName { get; set; }
        public string Dimension { get; set; }
        public string Description { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public List<string> Keywords { get; set; }
        public List<TagConnection> Tags { get; set; }
        public List<ClassificationConnection> Classifications { get; set; }
        public List<PostResource> Resources { get; set; }
        public decimal? Price { get; set; }
        public List<AdjustmentFactor> AdjustmentFactors { get; set; }
    }
}
