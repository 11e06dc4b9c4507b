/*
 * Yearly cost lists for an owner. Mro holds the item lines and a total, and each MroListItem
 * describes one task on a maintenance object with its cost, factor and frequency. MroBuilding
 * bundles a Building with three Mro lists. FrequencyRule and OwnerType travel alongside their
 * FrequencyRuleName and OwnerTypeName texts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Mro
    {
        [DataMember]
        public Guid OwnerID { get; set; }
        [DataMember]
        public List<MroListItem> Items { get; set; }

        /// <summary>
        /// Set by the producer, since nothing here sums Items into it. If only one of the two is
        /// changed, the total and the lines can disagree.
        /// </summary>
        [DataMember]
        public decimal TotalYearlyCost { get; set; }
    }

    [DataContract]
    public class MroListItem
    {
        [DataMember]
        public Guid TaskId { get; set; }
        [DataMember]
        public string TaskName { get; set; }
        [DataMember]
        public Guid AccountId { get; set; }
        [DataMember]
        public string AccountName { get; set; }
        [DataMember]
        public Guid BuildingPartId { get; set; }
        [DataMember]
        public string BuildingPartName { get; set; }
        [DataMember]
        public Guid MaintenanceObjectId { get; set; }
        [DataMember]
        public string MaintenanceObjectName { get; set; }
        [DataMember]
        public decimal? BaseCost { get; set; }
        [DataMember]
        public string Influences { get; set; }
        [DataMember]
        public decimal Factor { get; set; }
        /// <summary>
        /// Frequency is an int while YearlyFrequency is a decimal. Both are stored as given, and
        /// neither is derived from the other here.
        /// </summary>
        [DataMember]
        public int Frequency { get; set; }
        [DataMember]
        public FrequencyRule FrequencyRule { get; set; }
        [DataMember]
        public string FrequencyRuleName { get; set; }
        [DataMember]
        public decimal TotalAmount { get; set; }
        [DataMember]
        public string ResourceName { get; set; }
        [DataMember]
        public string PostName { get; set; }
        [DataMember]
        public decimal Usage { get; set; }
        [DataMember]
        public decimal YearlyFrequency { get; set; }
        [DataMember]
        public string ElementName { get; set; }
        [DataMember]
        public MroOwnerType OwnerType { get; set; }
        [DataMember]
        public string OwnerTypeName { get; set; }
    }

    /// <summary>
    /// Has no DataContract attribute, so DataContractSerializer would write all its public
    /// properties. The three Mro standards are independent properties, and any of them can be null.
    /// </summary>
    public class MroBuilding
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Building Building { get; set; }
        public Mro BasicStandard { get; set; }
        public Mro NormalStandard { get; set; }
        public Mro HighStandard { get; set; }
    }
}
