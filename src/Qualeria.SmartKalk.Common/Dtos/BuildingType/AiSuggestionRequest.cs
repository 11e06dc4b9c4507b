/*
 * Immutable name-and-description input, the positional counterpart of the mutable
 * SuggestionRequest class.
 */
namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public record AiSuggestionRequest(string Name, string Description);
