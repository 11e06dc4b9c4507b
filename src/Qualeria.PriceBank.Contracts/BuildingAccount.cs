/*
 * One account line of a building, tying a standard to a building part with an optional CostPrSqm
 * figure and a description.
 */
using System;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    /// <summary>
    /// Konto i building-modellen
    /// </summary>
    [DataContract]
    public class BuildingAccount
    {
        [DataMember]
        public Guid StandardId { get; set; }

        [DataMember]
        public string StandardName { get; set; }

        [DataMember]
        public BuildingPart BuildingPart { get; set; }

        [DataMember]
        public decimal? CostPrSqm { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
