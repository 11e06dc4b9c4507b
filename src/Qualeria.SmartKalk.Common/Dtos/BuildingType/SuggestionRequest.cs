/*
 * Mutable name and description input whose strings default to empty rather than null.
 */
namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public class SuggestionRequest {
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
