/*
 * Declares two serializable classification enums in which NotSet is -1.
 */
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    /// <summary>
    /// There is no member for 0 or 5, so an unassigned value matches no name; 4 and 6 stand for
    /// combined work types.
    /// </summary>
    [DataContract]
    public enum WorkTypeCode
    {
        [EnumMember]
        NotSet = -1,

        [EnumMember]
        Construction = 1,

        [EnumMember]
        Rehab = 2,

        [EnumMember]
        Demolition = 3,

        [EnumMember]
        ConstructionOrRehab = 4,   
       
        [EnumMember]
        DemolitionOrRehab = 6,
    }

    /// <summary>
    /// Uses the same numbers as WorkTypeCode for the three single work types, and has no combined
    /// members.
    /// </summary>
    [DataContract]
    public enum BuildingType
    {
        [EnumMember]
        NotSet = -1,

        [EnumMember]
        Construction = 1,

        [EnumMember]
        Rehab = 2,
                
        [EnumMember]
        Demolition = 3,
    }
}
