/*
 * Full building record for transfer, holding key figures, descriptive text and the lists of
 * elements, posts and accounts that make it up. The measures are nullable doubles, so an unknown
 * figure stays null rather than becoming 0. No constructor fills Elements, Posts or Accounts, so
 * each stays null until a producer sets it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Building
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }
        
        [DataMember]
        public Double? NumberOfFloors { get; set; }

        [DataMember]
        public Double? NumberOfParkingSpaces { get; set; }

        [DataMember]
        public Double? GrossArea { get; set; }

        [DataMember]
        public Double? BuiltUpArea { get; set; }

        [DataMember]
        public Double? InDoorWallArea { get; set; }

        [DataMember]
        public Double? OutsideWallArea { get; set; }

        [DataMember]
        public Double? GrossVolume { get; set; }

        [DataMember]
        public string GenericTerms { get; set; }

        [DataMember]
        public string GenericTermsFDV { get; set; }

        [DataMember]
        public string Responsible { get; set; }

        [DataMember]
        public Guid? SketchId { get; set; }

        [DataMember]
        public List<BuildingElement> Elements { get; set; }

        [DataMember]
        public List<BuildingPost> Posts { get; set; }

        [DataMember]
        public List<BuildingAccount> Accounts { get; set; }
    }
}
