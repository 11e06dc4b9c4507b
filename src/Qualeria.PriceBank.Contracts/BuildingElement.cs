using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    /// <summary>
    /// Element used in a building, with its own unit price and quantity.
    /// </summary>
    [DataContract]
    public class BuildingElement
    {
        [DataMember]
        public double? Amount { get; set; }

        [DataMember]
        public Element Element { get; set; }

        [DataMember]
        public Guid StandardId { get; set; }

        [DataMember]
        public string StandardName { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }
    }
}
