/*
 * Turns a chosen detail heading, its matrix column picks, keyword answers and optional extra
 * demands into a composed code, description text and saved XML. ComposeAsync loads the catalog
 * client for the requested revision. It stops at once with a single error when the detail is
 * missing, the book id starts with "BE", or the detail id's letter count differs from the column
 * count. Otherwise it collects per-column, per-keyword and per-demand errors without stopping,
 * builds a CodeUserSelection from what resolved, and reports success only when no error was
 * collected.
 */
using Qualeria.Calculation.Common;
using Qualeria.NS3420.Common.Client;
using Qualeria.NS3420.Common.Dtos;
using Qualeria.NS3420.Service.Interfaces;
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

namespace Qualeria.NS3420.Service;

public sealed class Ns3420SelectionComposer : INs3420SelectionComposer
{
	private readonly INs3420CatalogService _catalog;

	public Ns3420SelectionComposer(INs3420CatalogService catalog)
	{
		_catalog = catalog;
	}

	public async Task<Ns3420ComposeResultDto> ComposeAsync(Ns3420ComposeRequestDto request, CancellationToken cancellationToken)
	{
		var client = await _catalog.GetClientAsync(request.Revision, cancellationToken).ConfigureAwait(false);
		var detail = client.GetDetailHeading(request.BookId, request.HeadingId, request.DetailId);
		if (detail is null)
			return Stopped(Ns3420SelectionError.DetailNotFound, request.DetailId);

		if (request.BookId.StartsWith("BE", StringComparison.Ordinal))
			return Stopped(Ns3420SelectionError.BookEIsImportOnly, request.BookId);

		// Each column needs one letter from the detail id, read from MatrixCodePartStart onward;
		// for example, three trailing letters against two columns stops with
		// MatrixSelectionCountMismatch.
		char[] detailLetters = detail.Columns.Count == 0
			? Array.Empty<char>()
			: detail.Id.Substring(detail.MatrixCodePartStart).ToCharArray();

		if (detailLetters.Length != detail.Columns.Count)
			return Stopped(Ns3420SelectionError.MatrixSelectionCountMismatch, detail.Id);

		var validationErrors = new List<Ns3420ValidationErrorDto>();
		var resolvedMatrix = client.GetMatrixSelections(request.BookId, detail.Columns);
		var matrixPicks = new MatrixSelectionBase?[detail.Columns.Count];
		var matrixOtherTexts = new string?[detail.Columns.Count];

		for (int i = 0; i < detail.Columns.Count; i++)
		{
			var column = detail.Columns[i];
			// Request columns are matched by index, and the first match wins on duplicates; a
			// missing column or one with neither guid nor value is an error, and the loop moves
			// on.
			var requestColumn = request.Columns.FirstOrDefault(c => c.ColumnIndex == i);
			if (requestColumn is null || (string.IsNullOrEmpty(requestColumn.SelectionGuid) &&
			    string.IsNullOrEmpty(requestColumn.Value)))
			{
				validationErrors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.MissingMatrixSelection,
					column.ColumnHeading));
				continue;
			}

			// When no resolved column has this number, the default pair's null Value falls back to
			// an empty list, which ends in MatrixSelectionNotFound.
			var candidates = resolvedMatrix.FirstOrDefault(kv => kv.Key.ColumnNumber == i).Value
			                 ?? Enumerable.Empty<MatrixSelectionBase>();
			MatrixSelectionBase? pick = null;
			if (!string.IsNullOrEmpty(requestColumn.SelectionGuid))
				pick = candidates.FirstOrDefault(s => s.Guid == requestColumn.SelectionGuid);

			// The guid lookup comes first; a missing or unmatched guid falls back to matching on
			// the selection value.
			pick ??= candidates.FirstOrDefault(s => s.Value == requestColumn.Value);
			if (pick is null)
			{
				validationErrors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.MatrixSelectionNotFound,
					column.ColumnHeading));
				continue;
			}

			// Hierarchical selections are rejected per column with the same error used for the
			// "BE" books.
			if (pick is HierarchicalMatrixSelection)
			{
				validationErrors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.BookEIsImportOnly,
					column.ColumnHeading));
				continue;
			}

			// The pick is kept before the other-text check, so a missing free text still leaves
			// the column in the code.
			matrixPicks[i] = pick;
			matrixOtherTexts[i] = requestColumn.OtherText;
			if (Ns3420SelectionRules.NeedsOtherText(pick) && string.IsNullOrWhiteSpace(requestColumn.OtherText))
			{
				validationErrors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.MissingOtherText,
					column.ColumnHeading));
			}
		}

		var keywordsToShow = detail.KeyWords.Where(kw => !Ns3420SelectionRules.IsAndreKravKeyword(kw)).ToList();
		var keywordSelections = new List<Selection>();
		foreach (var keyword in keywordsToShow)
		{
			// Answers are matched through normalized comparison; an unanswered keyword is still
			// added with null text, keeping one entry per shown keyword.
			var answer = request.Keywords.FirstOrDefault(k =>
				Ns3420SelectionRules.NormalizedEquals(k.Keyword, keyword.Text));
			if (answer is null || string.IsNullOrWhiteSpace(answer.Text))
			{
				validationErrors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.MissingKeywordSelection,
					keyword.Text));
			}

			keywordSelections.Add(new Selection { KeyWord = keyword.Text, Text = answer?.Text });
		}

		var demands = new List<Demand>();
		// Demands are read only when the request says yes; blank texts are dropped silently, while
		// unknown groups are reported.
		if (request.OtherDemandsYes)
		{
			foreach (var demandDto in request.Demands)
			{
				if (string.IsNullOrWhiteSpace(demandDto.Text))
					continue;

				if (!TryMapDemandGroup(demandDto.Group, out var group))
				{
					validationErrors.Add(new Ns3420ValidationErrorDto(Ns3420SelectionError.UnknownDemandGroup,
						demandDto.Group));
					continue;
				}

				demands.Add(new Demand
				{
					Group = group,
					Heading = demandDto.Heading,
					Text = demandDto.Text,
					IsRtf = false
				});
			}
		}

		var selections = new string?[detail.Columns.Count];
		var matrixSelections = new List<Selection>();
		// Failed columns get a null code part and an empty selection, so both lists keep one entry
		// per column in column order.
		for (int i = 0; i < detail.Columns.Count; i++)
		{
			var selection = matrixPicks[i];
			selections[i] = selection?.Value;
			matrixSelections.Add(selection is not null
				? new Selection
				{
					KeyWord = detail.Columns[i].ColumnHeading,
					Text = Ns3420SelectionRules.NeedsOtherText(selection) ? matrixOtherTexts[i] : selection.Text,
					X = selection.Value
				}
				: new Selection { KeyWord = detail.Columns[i].ColumnHeading, Text = null, X = null });
		}

		// The code is assembled even when validation errors exist, using nulls for failed columns.
		var code = Ns3420CodeParts.AssembleCode(request.BookId, request.HeadingId, detail.Id, selections,
			detailLetters, request.OtherDemandsYes);

		var userSelection = new CodeUserSelection
		{
			Code = code,
			Heading = detail.Text,
			Level = SelectionLevel.Detail,
			Rule = detail.UnitRule,
			Unit = detail.Unit,
			Text = string.Empty,
			KeyWord = string.Empty,
			IsImportedFromVersion2009 = false,
			SelectionHasNoDetails = detail.Columns.Count == 0 && keywordsToShow.Count == 0,
			KeywordSelections = keywordSelections,
			MatrixSelections = matrixSelections,
			OtherDemands = demands
		};
		// The saved selection carries the revision of the loaded client.
		userSelection.Attributes.v = client.Revision;

		var mefXml = userSelection.Save().ToString();
		var descriptionText = Ns3420DescriptionTextBuilder.BuildFullText(userSelection);

		// Everything is returned alongside the errors; only the success flag reflects them.
		return new Ns3420ComposeResultDto(validationErrors.Count == 0, code, userSelection.Heading,
			userSelection.Unit, userSelection.Rule, descriptionText, mefXml, validationErrors);
	}

	/// <summary>
	/// Early stops return no payload, just the single error with its context.
	/// </summary>
	private static Ns3420ComposeResultDto Stopped(Ns3420SelectionError error, string context) =>
		new(false, null, null, null, null, null, null,
			new List<Ns3420ValidationErrorDto> { new(error, context) });

	/// <summary>
	/// Matching is case-sensitive, so "a" fails. An unknown group still sets mapped to A, so
	/// callers must trust only the return value. "0" maps to Other.
	/// </summary>
	private static bool TryMapDemandGroup(string group, out DemandGroup mapped)
	{
		mapped = group switch
		{
			"A" => DemandGroup.A,
			"B" => DemandGroup.B,
			"C" => DemandGroup.C,
			"D" => DemandGroup.D,
			"E" => DemandGroup.E,
			"X" => DemandGroup.X,
			"0" => DemandGroup.Other,
			_ => DemandGroup.A
		};

		return group switch
		{
			"A" or "B" or "C" or "D" or "E" or "X" or "0" => true,
			_ => false
		};
	}
}
