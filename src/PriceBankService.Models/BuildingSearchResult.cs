/*
 * Wraps building search hits in Documents with a separate long Count, serialized as documents and
 * count.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class BuildingSearchResult
    {
        public List<BuildingSearch> Documents { get; set; }
        public long Count { get; set; }
    }
}
