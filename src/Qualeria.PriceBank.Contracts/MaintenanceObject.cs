using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class MaintenanceObject
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
