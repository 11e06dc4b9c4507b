/*
 * A flat reference to a classification by type, code and text, as attached to elements, posts,
 * resources and buildings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class ClassificationConnection
    {
        public string Type { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
