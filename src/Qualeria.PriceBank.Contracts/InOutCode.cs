/*
 * Serializable direction code; because NotSet is -1, an unassigned field of this type reads as
 * InOut (0).
 */
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public enum InOutCode
    {
        [EnumMember]
        NotSet = -1,

        [EnumMember]
        InOut = 0,
        
        [EnumMember]
        In = 1,
        
        [EnumMember]
        Out = 2,
    }
}
