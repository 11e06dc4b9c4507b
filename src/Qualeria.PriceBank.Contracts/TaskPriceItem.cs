/*
 * Serializable price line of a task that links to a post by id, with text, an optional unit price
 * and usage amounts.
 */
using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class TaskPriceItem
    {
        [DataMember]
        public Guid PostID { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// Usage is double while HourUsage is decimal, so combining them in arithmetic needs an
        /// explicit conversion.
        /// </summary>
        [DataMember]
        public double Usage { get; set; }

        [DataMember]
        public decimal HourUsage { get; set; }
        
    }
}
