/*
 * Groups alternative elements under a shared name, unit, dimension and classifications;
 * Alternatives lists the Element objects, and Matrix lays out prices as rows of cells keyed by
 * element ID. It has no price of its own, unlike ElementGroupSearch, which carries an optional
 * Price.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class ElementGroup : BaseModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Number { get; set; }
        public Guid? UnitId { get; set; }
        public string UnitName { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public string Dimension { get; set; }
        public IList<string> Keywords { get; set; }
        public List<ClassificationConnection> Classifications { get; set; }
        public List<Element> Alternatives { get; set; }
        public AlternativeMatrix Matrix { get; set; }
    }
}
