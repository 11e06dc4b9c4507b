/*
 * Holds the dictionary keys accepted by the dictionary-based search overloads of
 * IPriceBankRepository, with one static class per search kind. Each constant's value equals its
 * own name. KeyWord and Dimension occur in more than one class with the same string, so a key
 * written for one search is also a valid key for the others that share it.
 */
namespace Qualeria.PriceBank.Contracts
{
    public static class PostSearchParameters
    {
        /// <summary>
        /// Same text as the BuildingType enum's name.
        /// </summary>
        public const string BuildingType = "BuildingType";
        public const string ChapterId = "ChapterId";
        public const string MilestoneId = "MilestoneId";
        public const string NSCode = "NSCode";
        public const string Dimension = "Dimension";
        public const string KeyWord = "KeyWord";
    }

    public static class ResourceSearchParameters
    {
        public const string Nobb = "Nobb";
        public const string Nrf = "Nrf";
        public const string Efo = "Efo";
        public const string Dimension = "Dimension";
        /// <summary>
        /// Resource type is sent as a string key, even though the named overload takes it as a
        /// Guid.
        /// </summary>
        public const string ResourceTypeId = "ResourceTypeId";
        public const string KeyWord = "KeyWord";
    }



    public static class ElementGroupSearchParameters
    {
        public const string BuildingType = "BuildingType";
        public const string BuildingPartId = "BuildingPartId";
        public const string NS8360Code = "NS8360Code";
        public const string UValue = "UValue";
        public const string FireClass = "FireClass";
        public const string SoundReduction = "SoundReduction";
        public const string KeyWord = "KeyWord";
    }

}
