/*
 * Search reply for buildings: a list of BuildingShort summaries plus a separate total count.
 * BuildingShort trims a Building to its list fields and adds CostPrSqm and YearlyCostPrSqm, which
 * Building itself does not hold.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
   [DataContract]
    public class BuildingSearchResult
    {
        [DataMember]
        public List<BuildingShort> SearchResult { get; set; }

        /// <summary>
        /// Set on its own, since nothing in this type keeps it equal to SearchResult.Count.
        /// </summary>
        [DataMember]
        public int TotalResult { get; set; }
    }

    [DataContract]
    public class BuildingShort
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string NS3457Code { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Double? GrossArea { get; set; }

        [DataMember]
        public Double? BuiltUpArea { get; set; }

        [DataMember]
        public string GenericTerms { get; set; }

        [DataMember]
        public Guid? SketchId { get; set; }

        [DataMember]
        public decimal? CostPrSqm { get; set; }

        [DataMember]
        public decimal? YearlyCostPrSqm { get; set; }
    }
}
