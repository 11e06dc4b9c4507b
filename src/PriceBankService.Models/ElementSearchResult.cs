/*
 * Holds element search hits in Documents with a long Count, serialized in camel case as documents
 * and count.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class ElementSearchResult
    {
        public List<ElementSearch> Documents { get; set; }
        public long Count { get; set; }
    }
}
