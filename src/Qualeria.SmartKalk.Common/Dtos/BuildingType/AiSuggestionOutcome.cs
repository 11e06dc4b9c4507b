/*
 * Pairs an AiStartKalkResult with a NoRelevantMatch flag; nothing in this record ties the flag to
 * whether Result is null.
 */
namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public record AiSuggestionOutcome(AiStartKalkResult Result, bool NoRelevantMatch);
