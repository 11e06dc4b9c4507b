/*
 * Places an Element in a building with a unit price and an optional amount; UnitPrice reads as 0
 * when absent, Amount as null.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class BuildingElement
    {
        public Guid StandardId { get; set; }

        public string StandardName { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal? Amount { get; set; }

        public Element Element { get; set; }
        
    }
}
