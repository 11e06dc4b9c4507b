/*
 * A building's summary data: BaseModel identity, areas, volume, floor and parking counts, terms,
 * properties, classifications, images and cost accounts; Building adds element and post lines on
 * top.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PriceBankService.Models
{
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class SimpleBuilding : BaseModel
    {
        public string Name { get; set; }
        /// <summary>
        /// GrossArea and GrossVolume are non-nullable, so they read 0 when missing, while the other
        /// areas and counts stay null.
        /// </summary>
        public decimal GrossArea { get; set; }
        public int? BuiltUpArea { get; set; }
        public int? InDoorWallArea { get; set; }
        public int? OutsideWallArea { get; set; }
        public int GrossVolume { get; set; }
        public decimal? CostSqm { get; set; }
        public string Terms { get; set; }
        public string TermsFDV { get; set; }
        public int? FloorCount { get; set; }
        public int? ParkingSpacesCount { get; set; }
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }
        public List<ClassificationConnection> Classifications { get; set; }
        public List<string> Images { get; set; }
        public List<BuildingAccount> Accounts { get; set; }
    }
}
