/*
 * Extends SimpleBuilding with its element and post lines; Json.NET writes both the inherited and
 * the added properties in camel case.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class Building : SimpleBuilding
    {
        public List<BuildingElement> Elements { get; set; }
        public List<BuildingPost> Posts { get; set; }
    }
}
