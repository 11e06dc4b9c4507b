using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Account
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
