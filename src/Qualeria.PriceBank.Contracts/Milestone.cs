using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Milestone
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
