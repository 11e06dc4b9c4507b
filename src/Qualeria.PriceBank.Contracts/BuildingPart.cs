using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    /// <summary>
    /// NS3451 building part, as used in classifications and building accounts.
    /// </summary>
    [DataContract]
    public class BuildingPart
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
