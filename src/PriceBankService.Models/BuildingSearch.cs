/*
 * Flattened building document for search results, with its classifications exposed through
 * IHasClassifications; its areas are double?, unlike the decimal and int areas on SimpleBuilding.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class BuildingSearch : BaseSearch, IHasClassifications
    {
        public List<ClassificationConnection> Classifications { get; set; }
        public double? GrossArea { get; set; }
        public double? BuiltUpArea { get; set; }
        public string Terms { get; set; }
        public decimal? CostSqm { get; set; }
    }
}
