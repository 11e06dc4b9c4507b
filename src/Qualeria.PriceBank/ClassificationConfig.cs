/*
 * Holds ten independent string settings in a plain data object with no logic.
 */
namespace Qualeria.PriceBank
{
    /// <summary>
    /// Every property starts as null until assigned, and nothing here checks, defaults or requires
    /// any value.
    /// </summary>
    public class ClassificationConfig
    {
        public string ProductIdentifierType {get; set;}
        public string PostClassificationType { get; set; }
        public string MilestoneType { get; set; }
        public string ChapterType { get; set; }
        public string BuildingPartType { get; set; }
        public string ResourceType { get; set; }
        public string ElementClassificationType { get; set; }
        public string FireclassType { get; set; }
        public string SoundReductionType { get; set; }
        public string UValueType { get; set; }
    }
}
