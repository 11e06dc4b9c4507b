namespace Qualeria.SmartKalk.Common.Dtos.Ns3420;

/// <summary>
/// What a code and a stored selection resolve to: book, heading and detail, the column values,
/// keyword answers and demands, and any errors. Resolved is false when no full detail was found.
/// </summary>
public record Ns3420ParsedStateDto(
    bool Resolved,
    string? BookId,
    string? HeadingId,
    string? DetailId,
    IReadOnlyList<Ns3420ColumnSelectionDto> Columns,
    IReadOnlyList<Ns3420KeywordAnswerDto> Keywords,
    bool OtherDemandsYes,
    IReadOnlyList<Ns3420DemandDto> Demands,
    IReadOnlyList<Ns3420ValidationErrorDto> Errors);

/// <summary>
/// The composed code, heading, unit, rule, description text and selection XML; Success is false
/// when Errors holds anything, though the rest may still be filled.
/// </summary>
public record Ns3420ComposeResultDto(
    bool Success,
    string? Code,
    string? Heading,
    string? Unit,
    string? Rule,
    string? DescriptionText,
    string? MefXml,
    IReadOnlyList<Ns3420ValidationErrorDto> Errors);

public record Ns3420ColumnSelectionDto(int ColumnIndex, string? SelectionGuid, string? Value, string? OtherText);

public record Ns3420KeywordAnswerDto(string Keyword, string? Text);

/// <summary>
/// Group is "A" to "E", "X", or "0" for other demands.
/// </summary>
public record Ns3420DemandDto(string Group, string? Heading, string? Text);

public record Ns3420ValidationErrorDto(Ns3420SelectionError Error, string? Context);

public record Ns3420ParseRequestDto(string Revision, string? Code, string? CodeUserSelectionXml);

public record Ns3420ComposeRequestDto(
    string Revision,
    string BookId,
    string HeadingId,
    string DetailId,
    IReadOnlyList<Ns3420ColumnSelectionDto> Columns,
    IReadOnlyList<Ns3420KeywordAnswerDto> Keywords,
    bool OtherDemandsYes,
    IReadOnlyList<Ns3420DemandDto> Demands);

/// <summary>
/// The revisions the catalog knows, and those already on disk, newest first.
/// </summary>
public record Ns3420VersionsDto(IReadOnlyList<string> Revisions, IReadOnlyList<string> LocalRevisions);

public record Ns3420BookDto(string Id, string Text);

public record Ns3420HeadingDto(string Id, string Text, IReadOnlyList<Ns3420HeadingDto> Children);

public record Ns3420DetailHeadingSummaryDto(string BookId, string HeadingId, string Id, string Text);

/// <summary>
/// What an editor needs to compose a selection for one detail heading.
/// </summary>
public record Ns3420DetailHeadingDto(
    string BookId,
    string HeadingId,
    string Id,
    string Text,
    string? Unit,
    string? UnitRule,
    IReadOnlyList<Ns3420ColumnDto> Columns,
    IReadOnlyList<string> Keywords);

/// <summary>
/// A matrix column of a detail heading and the options it offers.
/// </summary>
public record Ns3420ColumnDto(int Index, string Heading, IReadOnlyList<Ns3420OptionDto> Options);

/// <summary>
/// NeedsOtherText is set for the options that require a free text.
/// </summary>
public record Ns3420OptionDto(string Guid, string Value, string Text, bool NeedsOtherText);
