/*
 * Mixed result list typed as abstract BaseSearch; Json.NET writes each entry with its runtime
 * type's properties.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class SearchResult
    {
        public List<BaseSearch> Documents { get; set; }
        public long Count { get; set; }
    }
}
