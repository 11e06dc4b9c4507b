/*
 * A classification node with code, text and type; Children nests further Classification nodes, so
 * a whole classification tree serializes as one recursive JSON object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class Classification : BaseModel
    {
        public string Code { get; set; }
        public string Text { get; set; }
        public string Type { get; set; }
        public List<Classification> Children { get; set; }
    }
}
