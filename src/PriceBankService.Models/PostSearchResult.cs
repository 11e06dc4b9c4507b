/*
 * Holds post search hits in Documents with a long Count, written in camel case as documents and
 * count.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class PostSearchResult
    {
        public List<PostSearch> Documents { get; set; }
        public long Count { get; set; }
    }
}
