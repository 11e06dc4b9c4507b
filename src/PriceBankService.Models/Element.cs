/*
 * A building element with its BaseModel identity, descriptive and unit fields, an optional Price,
 * and lists of properties, classifications, tags, images, adjustment factors and the ElementPost
 * entries linking it to posts.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class Element : BaseModel
    {
        public string Name { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A nullable Guid here, whereas Post and Resource hold UnitId as a string.
        /// </summary>
        public Guid? UnitId { get; set; }
        public string UnitName { get; set; }
        public decimal? Price { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public string Dimension { get; set; }
        public IList<string> Keywords { get; set; }
        public List<ClassificationConnection> Classifications { get; set; }
        public List<ElementPost> Posts { get; set; }
        public List<TagConnection> Tags { get; set; }
        public List<AdjustmentFactor> AdjustmentFactors { get; set; }
        public List<string> Images { get; set; }
    }
}
