/*
 * Names the work type codes, including two combined choices.
 */
namespace PriceBankService.Client.Queries
{
    public enum WorkTypeCode
    {
        /// <summary>
        /// The default value 0 matches no member, so unset is marked by -1 instead.
        /// </summary>
        NotSet = -1,

        Construction = 1,

        Rehab = 2,

        Demolition = 3,

        ConstructionOrRehab = 4,

        DemolitionOrRehab = 6
    }
}
