namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

/// <summary>
/// Well-known error codes returned by <see cref="Qualeria.SmartKalk.Common.Interfaces.IBuildingTypeSuggestionService"/>.
/// </summary>
public static class AiSuggestionErrorCodes
{
    /// <summary>
    /// The AI generated a suggestion name (e.g. "Rammstål pinnar eldningsolja")
    /// but that name had no reasonable match in our catalog. Clients should treat
    /// this as a normal empty-list result (e.g. show "no suggestion") rather than
    /// as a hard error - it simply means we haven't got an appropriate catalog
    /// item for that construction activity yet.
    /// </summary>
    public const string NoRelevantMatch = "NoRelevantMatch";
}
