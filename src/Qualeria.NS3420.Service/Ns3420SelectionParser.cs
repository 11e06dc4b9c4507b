/*
 * Turns an NS3420 operation code, optionally with a stored code user selection XML, into a parsed
 * state: book, heading, detail, per-column selections, keyword answers, demands and validation
 * errors. ParseAsync gets the catalog client for the requested revision, loads the XML and chooses
 * which code to resolve. ResolveCode then narrows the code step by step: ResolveBook matches the
 * book prefix, FindMatchingHeading walks the heading tree, and TryMatchDetail tries each detail
 * heading against the rest of the code. When a stored selection survives,
 * BuildColumnsFromSelection and BuildKeywordAnswers rebuild columns and keywords from it. Errors
 * accumulate in one list passed down these calls, and early failures return copies of a shared
 * empty state.
 */
using System.Xml.Linq;

using Qualeria.Calculation.Common;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Common.Client;
using Qualeria.NS3420.Common.Dtos;
using Qualeria.NS3420.Service.Interfaces;
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

namespace Qualeria.NS3420.Service;

/// <summary>
/// Parses an NS3420 operation code (optionally together with a stored code user
/// selection XML) into a domain-neutral <see cref="Ns3420ParsedStateDto"/>.
/// </summary>
public sealed class Ns3420SelectionParser : INs3420SelectionParser
{
    /// <summary>
    /// Appended to a book id, this suffix still denotes the bare book; ResolveCode treats
    /// "&lt;book&gt;ZA" like "&lt;book&gt;".
    /// </summary>
    private const string BookOnlySuffix = "ZA";

    /// <summary>
    /// Shared failure template; NotFound derives results from it through a with expression, so this
    /// instance keeps its empty error list.
    /// </summary>
    private static readonly Ns3420ParsedStateDto EmptyNotFound =
        new(false, null, null, null, Array.Empty<Ns3420ColumnSelectionDto>(), Array.Empty<Ns3420KeywordAnswerDto>(),
            false, Array.Empty<Ns3420DemandDto>(), Array.Empty<Ns3420ValidationErrorDto>());

    private readonly INs3420CatalogService _catalog;

    public Ns3420SelectionParser(INs3420CatalogService catalog)
    {
        _catalog = catalog;
    }

    /// <inheritdoc />
    public async Task<Ns3420ParsedStateDto> ParseAsync(
        Ns3420ParseRequestDto request, CancellationToken cancellationToken)
    {
        // The client is fetched before any input check, so the revision is resolved even when both
        // code and XML are empty.
        NS3420MsgPackClient client = await _catalog.GetClientAsync(request.Revision, cancellationToken).ConfigureAwait(false);

        CodeUserSelection? selection = null;
        bool selectionXmlInvalid = false;
        // A parse or load failure is swallowed; it only changes which text the final BookNotFound
        // error carries.
        if (!string.IsNullOrWhiteSpace(request.CodeUserSelectionXml))
        {
            try
            {
                XElement element = XElement.Parse(request.CodeUserSelectionXml);
                selection = CodeUserSelection.Load(element, keepXDocument: false);
            }
            catch (Exception)
            {
                selectionXmlInvalid = true;
            }
        }

        // Prefer the stored selection's own code: the user may have edited the
        // operation-code box since, which would otherwise yield stale fields.
        if (selection is not null && (string.IsNullOrWhiteSpace(request.Code) || selection.Code == request.Code))
        {
            // A null stored code becomes the empty string, which ResolveCode reports as
            // BookNotFound.
            return ResolveCode(client, selection.Code ?? string.Empty, selection);
        }

        // Reached when there is no usable selection or its code differs from the request's; the
        // stored selection is then ignored.
        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            return ResolveCode(client, request.Code, null);
        }

        // Both inputs lack a usable code: the error context is the raw XML if it failed to load,
        // otherwise the request code.
        return selectionXmlInvalid
            ? NotFound(Ns3420SelectionError.BookNotFound, request.CodeUserSelectionXml)
            : NotFound(Ns3420SelectionError.BookNotFound, request.Code);
    }

    private static Ns3420ParsedStateDto ResolveCode(NS3420MsgPackClient client, string code, CodeUserSelection? selection)
    {
        if (string.IsNullOrEmpty(code))
        {
            return NotFound(Ns3420SelectionError.BookNotFound, code);
        }

        (string bookId, BookSource source)? book = ResolveBook(client, code);
        // No book id is a prefix of the code, so the code cannot belong to this revision.
        if (book is null)
        {
            return NotFound(Ns3420SelectionError.InvalidCode, code);
        }

        string bookId = book.Value.bookId;
        BookSource source = book.Value.source;

        // A "…ZA" marker code resolves to the bare book.
        if (code == bookId || code == bookId + BookOnlySuffix)
        {
            // With book "F", both "F" and "FZA" stop here and succeed with only the book id set.
            return new Ns3420ParsedStateDto(
                true, bookId, null, null,
                Array.Empty<Ns3420ColumnSelectionDto>(),
                Array.Empty<Ns3420KeywordAnswerDto>(),
                false,
                Array.Empty<Ns3420DemandDto>(),
                Array.Empty<Ns3420ValidationErrorDto>());
        }

        Heading? heading = FindMatchingHeading(source, code, bookId);
        if (heading is null)
        {
            // Not even the first heading character after the book id matched a top-level heading.
            return NotFound(Ns3420SelectionError.HeadingNotFound, code);
        }

        string bookAndHeading = bookId + heading.Id;
        // Removing every occurrence of book plus heading leaves nothing when the code names only
        // the heading.
        if (string.IsNullOrEmpty(code.Replace(bookAndHeading, string.Empty)))
        {
            // Nothing beyond the heading: the editor shows the heading alone.
            return new Ns3420ParsedStateDto(
                true, bookId, heading.Id, null,
                Array.Empty<Ns3420ColumnSelectionDto>(),
                Array.Empty<Ns3420KeywordAnswerDto>(),
                false,
                Array.Empty<Ns3420DemandDto>(),
                Array.Empty<Ns3420ValidationErrorDto>());
        }

        List<DetailHeading> detailHeadings = source.DetailHeadings.Where(dh => dh.HeadingId == heading.Id).ToList();
        var errors = new List<Ns3420ValidationErrorDto>();

        // A heading without detail headings cannot hold a longer code, so the result fails but
        // keeps the book and heading ids.
        if (detailHeadings.Count == 0)
        {
            var noMatch = new List<Ns3420ValidationErrorDto> { new(Ns3420SelectionError.DetailNotFound, code) };
            return new Ns3420ParsedStateDto(
                false, bookId, heading.Id, null,
                Array.Empty<Ns3420ColumnSelectionDto>(),
                Array.Empty<Ns3420KeywordAnswerDto>(),
                false,
                Array.Empty<Ns3420DemandDto>(),
                noMatch);
        }

        DetailHeading? match = null;
        DetailHeading? backup = null;
        IReadOnlyList<Ns3420ColumnSelectionDto> matchColumns = Array.Empty<Ns3420ColumnSelectionDto>();
        IReadOnlyList<Ns3420ColumnSelectionDto> backupColumns = Array.Empty<Ns3420ColumnSelectionDto>();

        // Details are tried in catalog order; the first final match wins, and the first incomplete
        // one is kept as a fallback for display.
        foreach (DetailHeading dh in detailHeadings)
        {
            // Errors already in the list came from earlier, rejected details; on success only
            // those are dropped, while errors raised by the matching attempt itself (such as
            // HierarchicalNotSupported) stay.
            int rejectedErrors = errors.Count;
            (bool final, bool incomplete, IReadOnlyList<Ns3420ColumnSelectionDto> columns) =
                TryMatchDetail(client, bookId, bookAndHeading, code, dh, errors);
            if (final)
            {
                // The errors of the details tried before belong to them, not to the match.
                errors.RemoveRange(0, rejectedErrors);
                match = dh;
                matchColumns = columns;
                break;
            }

            if (incomplete && backup is null)
            {
                backup = dh;
                backupColumns = columns;
            }
        }

        if (match is null)
        {
            // Every detail was rejected without reporting a specific problem, so a generic
            // DetailNotFound is added.
            if (errors.Count == 0)
            {
                errors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.DetailNotFound, code));
            }

            // The fallback detail and its partial columns let the editor show how far the code
            // got, while success stays false.
            return new Ns3420ParsedStateDto(
                false, bookId, heading.Id, backup?.Id, backupColumns,
                Array.Empty<Ns3420KeywordAnswerDto>(),
                false,
                Array.Empty<Ns3420DemandDto>(),
                errors);
        }

        // A restored Code User Selection supplies keyword params and demands.
        IReadOnlyList<Ns3420KeywordAnswerDto> keywordAnswers = Array.Empty<Ns3420KeywordAnswerDto>();
        bool hasDemands = false;
        IReadOnlyList<Ns3420DemandDto> demands = Array.Empty<Ns3420DemandDto>();
        if (selection is not null)
        {
            // Stored matrix selections replace the columns derived from the code, adding their own
            // errors to the same list.
            matchColumns = BuildColumnsFromSelection(client, bookId, match, selection.MatrixSelections, errors);
            keywordAnswers = BuildKeywordAnswers(match, selection);
            hasDemands = selection.OtherDemands.Count > 0;
            demands = selection.OtherDemands
                .Select(d => new Ns3420DemandDto(MapDemandGroup(d.Group), d.Heading, d.Text)).ToList();
        }

        return new Ns3420ParsedStateDto(
            true, bookId, heading.Id, match.Id, matchColumns, keywordAnswers, hasDemands, demands, errors);
    }

    /// <summary>
    /// Tries book ids as prefixes of the code; among ids of equal length at most one can be a
    /// prefix, so only the two-before-one order matters.
    /// </summary>
    private static (string bookId, BookSource source)? ResolveBook(NS3420MsgPackClient client, string code)
    {
        // Two-character book ids first (a one-character id could otherwise
        // shadow them), one-character ids last.
        foreach (string bookId in client.Sources.Keys.Where(k => k.Length == 2))
        {
            // For keys "F" and "FA" and code "FA12", this loop returns "FA" before "F" is ever
            // tried.
            if (code.StartsWith(bookId, StringComparison.Ordinal))
            {
                return (bookId, client.Sources[bookId]);
            }
        }

        foreach (string bookId in client.Sources.Keys.Where(k => k.Length == 1))
        {
            if (code.StartsWith(bookId, StringComparison.Ordinal))
            {
                return (bookId, client.Sources[bookId]);
            }
        }

        return null;
    }

    /// <summary>
    /// Grows a candidate id one character at a time after the book id and descends into the
    /// children of each heading found, returning the deepest match.
    /// </summary>
    private static Heading? FindMatchingHeading(BookSource source, string code, string bookId)
    {
        Heading? heading = null;
        List<Heading> headings = source.Children;

        string headingId = string.Empty;
        for (int i = bookId.Length; i < code.Length; i++)
        {
            // Child ids are full prefixes, not suffixes: under heading "1" the next lookup is for
            // "12".
            headingId += code[i];
            if (headingId.EndsWith('.'))
            {
                // A dot is never looked up alone; the following character is appended first, so
                // "12." becomes "12.3". A trailing dot ends the search.
                i++;
                if (i >= code.Length)
                {
                    break;
                }

                headingId += code[i];
            }

            Heading? next = headings.FirstOrDefault(h => h.Id == headingId);
            if (next is null)
            {
                break;
            }

            heading = next;
            headings = next.Children;
        }

        return heading;
    }

    /// <summary>
    /// Returns final when the code fits this detail, incomplete once matching reached its column
    /// part, and the column selections found so far.
    /// </summary>
    private static (bool final, bool incomplete, IReadOnlyList<Ns3420ColumnSelectionDto> columns) TryMatchDetail(
        NS3420MsgPackClient client,
        string bookId,
        string bookAndHeading,
        string code,
        DetailHeading detail,
        List<Ns3420ValidationErrorDto> errors)
    {
        string codeDetail = code.Replace(bookAndHeading, string.Empty);

        // The code stops at the detail (only placeholders, or a detail without
        // columns): show the detail's headers as empty (selectable) dropdowns.
        bool allPlaceholders = codeDetail.Length > 0 && codeDetail.All(Ns3420CodeParts.IsPlaceholder);
        // A code equal to the detail id made of placeholders only, or naming a detail with no
        // columns, is final with one empty column per column.
        if (codeDetail == detail.Id && (allPlaceholders || detail.Columns.Count == 0))
        {
            var emptyColumns = new List<Ns3420ColumnSelectionDto>();
            for (int i = 0; i < detail.Columns.Count; i++)
            {
                emptyColumns.Add(new Ns3420ColumnSelectionDto(i, null, null, null));
            }

            return (true, false, emptyColumns);
        }

        // The code is too short to reach this detail's column part, so it is simply not this
        // detail, and no error is recorded.
        if (codeDetail.Length <= detail.MatrixCodePartStart)
        {
            return (false, false, Array.Empty<Ns3420ColumnSelectionDto>());
        }

        // The characters before the column part must agree with the start of the detail id; an
        // empty prefix always passes.
        string detailPrefix = codeDetail[..detail.MatrixCodePartStart];
        if (!string.IsNullOrEmpty(detailPrefix) && !detail.Id.StartsWith(detailPrefix, StringComparison.Ordinal))
        {
            return (false, false, Array.Empty<Ns3420ColumnSelectionDto>());
        }

        // detailMatrix is what the user typed; detailMatrixCodePart is the detail's own template,
        // one character per column.
        string detailMatrix = codeDetail[detail.MatrixCodePartStart..];
        string detailMatrixCodePart = detail.Id[detail.MatrixCodePartStart..];

        IDictionary<MatrixColumn, List<MatrixSelectionBase>> possibleValues =
            client.GetMatrixSelections(bookId, detail.Columns);
        var columns = new List<Ns3420ColumnSelectionDto>();

        int partial = 0;
        bool matched = false;
        bool incomplete = false;
        int col = 0;

        foreach (char ch in detailMatrixCodePart)
        {
            // A placeholder may span several code characters; any other template character
            // consumes one, tracked in partial.
            int width = Ns3420CodeParts.PlaceholderWidth(ch);
            if (width == 0)
            {
                width = 1;
            }

            // Template characters beyond the number of columns are ignored.
            if (col >= detail.Columns.Count)
            {
                break;
            }

            incomplete = true;

            // Reads this column's slice of the typed code, starting at partial, width characters
            // long.
            string currentValue = Ns3420CodeParts.SafeSubString(detailMatrix, partial, width);
            List<MatrixSelectionBase> entity =
                possibleValues.FirstOrDefault(kv => kv.Key.ColumnNumber == col).Value ?? new List<MatrixSelectionBase>();
            // A typed value may match either the selection's value or its id.
            MatrixSelectionBase? item = entity.FirstOrDefault(s => s.Value == currentValue || s.Id == currentValue);

            // An unmatched value still equal to the template character means the column was left
            // open; anything else is an invalid value, and the remaining columns come back empty.
            if (item is null && currentValue != ch.ToString())
            {
                // The value is part of the code but not valid for this book.
                errors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.MatrixSelectionNotFound, currentValue));

                for (int i = col; i < detail.Columns.Count; i++)
                {
                    columns.Add(new Ns3420ColumnSelectionDto(i, null, null, null));
                }

                return (false, true, columns);
            }

            // Hierarchical selections are still accepted for the column but flagged as
            // unsupported.
            if (item is HierarchicalMatrixSelection)
            {
                errors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.HierarchicalNotSupported, detail.Columns[col].ColumnHeading));
            }

            columns.Add(item is null
                ? new Ns3420ColumnSelectionDto(col, null, null, null)
                : new Ns3420ColumnSelectionDto(col, item.Guid, item.Value, null));
            col++;
            partial += width;
            matched = true;
        }

        // If the template yields no column, both flags stay false and the detail is rejected
        // without an error.
        return (matched, incomplete, columns);
    }

    /// <summary>
    /// Pairs stored selections by position with the detail's columns; missing or blank entries give
    /// empty columns.
    /// </summary>
    private static IReadOnlyList<Ns3420ColumnSelectionDto> BuildColumnsFromSelection(
        NS3420MsgPackClient client,
        string bookId,
        DetailHeading detail,
        IReadOnlyList<Selection> stored,
        List<Ns3420ValidationErrorDto> errors)
    {
        IDictionary<MatrixColumn, List<MatrixSelectionBase>> possibleValues =
            client.GetMatrixSelections(bookId, detail.Columns);
        var columns = new List<Ns3420ColumnSelectionDto>();

        for (int i = 0; i < detail.Columns.Count; i++)
        {
            if (i >= stored.Count)
            {
                columns.Add(new Ns3420ColumnSelectionDto(i, null, null, null));
                continue;
            }

            Selection entry = stored[i];
            // An entry counts as blank when it has no code value and its text is empty or just
            // "-".
            if (string.IsNullOrEmpty(entry.X) && !(entry.Text.Length > 0 && entry.Text != "-"))
            {
                columns.Add(new Ns3420ColumnSelectionDto(i, null, null, null));
                continue;
            }

            List<MatrixSelectionBase> entity =
                possibleValues.FirstOrDefault(kv => kv.Key.ColumnNumber == i).Value ?? new List<MatrixSelectionBase>();
            // Matches by code value when one is stored, otherwise by text ignoring case.
            MatrixSelectionBase? item = entity.FirstOrDefault(s =>
                (!string.IsNullOrEmpty(entry.X) && s.Value == entry.X)
                || string.Equals(s.Text, entry.Text, StringComparison.OrdinalIgnoreCase));

            if (item is null)
            {
                errors.Add(new Ns3420ValidationErrorDto(
                    Ns3420SelectionError.MatrixSelectionNotFound, entry.KeyWord + " - " + entry.Text));
                columns.Add(new Ns3420ColumnSelectionDto(i, null, null, null));
                continue;
            }

            if (item is HierarchicalMatrixSelection)
            {
                errors.Add(new Ns3420ValidationErrorDto(
                    Ns3420SelectionError.HierarchicalNotSupported, detail.Columns[i].ColumnHeading));
            }

            // Free text is kept only for selections the rules mark as needing other text.
            string? otherText = Ns3420SelectionRules.NeedsOtherText(item) ? entry.Text : null;
            columns.Add(new Ns3420ColumnSelectionDto(i, item.Guid, item.Value, otherText));
        }

        return columns;
    }

    /// <summary>
    /// The Other group is written as "0"; every other group uses its enum name.
    /// </summary>
    private static string MapDemandGroup(DemandGroup group) => group switch
    {
        DemandGroup.Other => "0",
        _ => group.ToString(),
    };

    private static IReadOnlyList<Ns3420KeywordAnswerDto> BuildKeywordAnswers(
        DetailHeading detail, CodeUserSelection selection)
    {
        // Keywords the rules flag are left out, and the rest keep the detail's order, each
        // answered from the stored selection by normalized text.
        List<Keyword> keywords = detail.KeyWords.Where(kw => !Ns3420SelectionRules.IsAndreKravKeyword(kw)).ToList();
        return keywords.Select(kw =>
        {
            Selection? answer = selection.KeywordSelections
                .FirstOrDefault(s => Ns3420SelectionRules.NormalizedEquals(s.KeyWord, kw.Text));
            // A missing answer or a "-" placeholder yields no value.
            string? value = answer is null || answer.Text == "-" ? null : answer.Text;
            return new Ns3420KeywordAnswerDto(kw.Text ?? string.Empty, value);
        }).ToList();
    }

    /// <summary>
    /// Copies the empty template with a single error, leaving success false and every field empty.
    /// </summary>
    private static Ns3420ParsedStateDto NotFound(Ns3420SelectionError error, string? context) =>
        EmptyNotFound with { Errors = new[] { new Ns3420ValidationErrorDto(error, context) } };
}
