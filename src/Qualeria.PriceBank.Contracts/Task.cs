/*
 * Serializable maintenance task carrying cost, frequency, influences and price lines, returned by
 * the MRO task lists and searches. Code that also imports System.Threading.Tasks must fully
 * qualify this type name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Task
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public Guid? AccountID { get; set; }

        [DataMember]
        public Guid? BuildingPartID { get; set; }

        [DataMember]
        public Guid? MaintenanceObjectID { get; set; }

        /// <summary>
        /// Nullable, so a task can have no base cost, unlike HourUsage.
        /// </summary>
        [DataMember]
        public decimal? BaseCost { get; set; }

        /// <summary>
        /// Typed as object while NormalFrequency and HighFrequency are int, so callers must check
        /// the runtime type before using it as a number.
        /// </summary>
        [DataMember]
        public object LowFrequency { get; set; }

        [DataMember]
        public int NormalFrequency { get; set; }

        [DataMember]
        public int HighFrequency { get; set; }

        [DataMember]
        public List<Influence> Influences { get; set; }

        /// <summary>
        /// An unassigned rule reads as NotSet (0).
        /// </summary>
        [DataMember]
        public FrequencyRule Rule { get; set; }

        [DataMember]
        public List<TaskPriceItem> PriceItems { get; set; }

        /// <summary>
        /// The task's own hour figure, separate from the HourUsage on each TaskPriceItem.
        /// </summary>
        [DataMember]
        public decimal HourUsage { get; set; }
    }
}
