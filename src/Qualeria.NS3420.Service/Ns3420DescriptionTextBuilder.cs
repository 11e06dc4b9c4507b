/*
 * Turns a CodeUserSelection into plain text blocks: a first block with the optional code and the
 * heading, the rule, and a content block. The content block is built in a fixed order: an overview
 * of the matrix selections grouped by keyword, then the keyword selections, the "Andre krav"
 * demands section, and a detail list of the post selections. Each Append helper writes into one
 * shared StringBuilder, and BuildChunks trims each block and drops any that are empty.
 * BuildFullText joins the blocks with blank lines and always includes the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Qualeria.Calculation.Common;

namespace Qualeria.NS3420.Service;

/// <summary>
/// Builds description text for NS3420 selections and returns the content as plain strings.
/// </summary>
public static class Ns3420DescriptionTextBuilder
{
    /// <summary>
    /// Builds the description as separate chunks: code and heading, rule, and the remaining content.
    /// </summary>
    public static IReadOnlyList<string> BuildChunks(CodeUserSelection selection, bool includeCodeInFirstChunk, string? codeOverride = null)
    {
        var chunks = new List<string>();
        var firstChunk = new StringBuilder();

        if (includeCodeInFirstChunk)
        {
            // codeOverride changes only the printed code; AppendOtherDemands below still decides
            // on selection.Code.
            AppendLineIfNotEmpty(firstChunk, codeOverride ?? selection.Code);
        }

        AppendLineIfNotEmpty(firstChunk, selection.Heading);
        // AppendLine leaves a trailing newline; trimming it means a selection with neither code
        // nor heading yields no first chunk at all.
        var firstChunkText = firstChunk.ToString().TrimEnd();
        if (firstChunkText.Length > 0)
        {
            chunks.Add(firstChunkText);
        }

        // The rule is added untrimmed as its own chunk.
        if (!string.IsNullOrWhiteSpace(selection.Rule))
        {
            chunks.Add(selection.Rule);
        }

        var contentSb = new StringBuilder();
        AppendMatrixOverview(contentSb, selection.MatrixSelections);
        AppendKeywordSelections(contentSb, selection.KeywordSelections);
        AppendOtherDemands(contentSb, selection.OtherDemands, selection.Code);
        AppendMatrixDetail(contentSb, selection.MatrixSelections);

        // The helpers start sections with blank lines; trimming CR, LF and spaces removes the
        // outer ones but keeps tabs.
        var contentText = contentSb.ToString().Trim('\r', '\n', ' ');
        if (contentText.Length > 0)
        {
            chunks.Add(contentText);
        }

        return chunks;
    }

    public static string BuildFullText(CodeUserSelection selection)
    {
        // Example: code A1, heading Wall, no rule and no matrix, keyword or demand content give A1
        // and Wall on two lines, a blank line, then "Andre krav: Nei".
        return string.Join("\n\n", BuildChunks(selection, includeCodeInFirstChunk: true));
    }

    private static void AppendLineIfNotEmpty(StringBuilder sb, string? value)
    {
        if (!string.IsNullOrWhiteSpace(value))
        {
            sb.AppendLine(value);
        }
    }

    private static void AppendMatrixOverview(StringBuilder sb, List<Selection>? selections)
    {
        if (selections == null || selections.Count == 0)
        {
            return;
        }

        // The leading blank line separates the overview from earlier content; when nothing
        // precedes it, the Trim in BuildChunks removes it.
        sb.AppendLine();

        // Keywords are trimmed for grouping here, unlike in the other helpers, so "Size" and "Size
        // " share one label; groups keep first-appearance order.
        foreach (var group in selections.GroupBy(s => (s.KeyWord ?? string.Empty).Trim()))
        {
            // "Size:" and "Size" both become "Size: ", and an empty keyword gives ": ".
            var keyLabel = group.Key.EndsWith(":", StringComparison.Ordinal) ? group.Key + " " : group.Key + ": ";
            foreach (var selection in group)
            {
                if (selection is PostSelection post)
                {
                    // Post selections print text and then code, for example "Size: Large 12".
                    sb.AppendLine(keyLabel + (post.Text ?? string.Empty) + " " + (post.Code ?? string.Empty));
                }
                else
                {
                    var text = selection.Text ?? string.Empty;
                    // Only the first line of multi-line text gets the label; later lines are
                    // written as they are, and splitting on '\n' alone leaves any '\r' at line
                    // ends.
                    var lines = text.Split('\n');
                    if (lines.Length > 1)
                    {
                        sb.AppendLine(keyLabel + lines[0]);
                        for (int i = 1; i < lines.Length; i++)
                        {
                            sb.AppendLine(lines[i]);
                        }
                    }
                    else
                    {
                        sb.AppendLine(keyLabel + text);
                    }
                }
            }
        }
    }

    private static void AppendKeywordSelections(StringBuilder sb, List<Selection>? selections)
    {
        if (selections == null || selections.Count == 0)
        {
            return;
        }

        foreach (var group in selections.GroupBy(s => s.KeyWord ?? string.Empty))
        {
            // Unlike the overview, a keyword ending in ':' gets no added space, so "Size:" with
            // "Large" prints "Size:Large".
            var keyLabel = group.Key.EndsWith(":", StringComparison.Ordinal) ? group.Key : group.Key + ": ";
            foreach (var selection in group)
            {
                sb.AppendLine(keyLabel + (selection.Text ?? string.Empty));
            }
        }
    }

    private static void AppendOtherDemands(StringBuilder sb, List<Demand>? demands, string code)
    {
        // Whether the section appears depends on the code, not on the demands: with no code
        // nothing is written, even when demands exist.
        if (string.IsNullOrEmpty(code))
        {
            return;
        }

        sb.AppendLine();

        // OrderBy is stable, so demands in the same Group keep their input order.
        var demandsList = (demands?.OrderBy(d => d.Group).ToList()) ?? new List<Demand>();
        // Only demands with non-blank text count; if all are blank, the section reads "Andre krav:
        // Nei".
        bool hasDemands = demandsList.Any(d => !string.IsNullOrWhiteSpace(d.Text));
        if (hasDemands)
        {
            sb.AppendLine("Andre krav:");
            foreach (var demand in demandsList)
            {
                if (!string.IsNullOrWhiteSpace(demand.Text))
                {
                    if (!string.IsNullOrWhiteSpace(demand.Heading))
                    {
                        // Group 2 with heading Fire prints "2) Fire"; the heading is shown only
                        // for demands that have text.
                        sb.AppendLine(demand.Group + ") " + demand.Heading);
                    }
                    sb.AppendLine(demand.Text);
                }
            }
        }
        else
        {
            sb.AppendLine("Andre krav: Nei");
        }
    }

    private static void AppendMatrixDetail(StringBuilder sb, List<Selection>? selections)
    {
        if (selections == null)
        {
            return;
        }

        // The post selections are listed a second time here, after the overview, now showing code
        // and heading instead of text.
        var postSelections = selections.OfType<PostSelection>().ToList();
        if (postSelections.Count == 0)
        {
            return;
        }

        foreach (var group in postSelections.GroupBy(s => s.KeyWord ?? string.Empty))
        {
            var keyLabel = group.Key.EndsWith(":", StringComparison.Ordinal) ? group.Key : group.Key + ": ";
            sb.AppendLine();
            // The label is written on its own line, even when no post in the group ends up
            // printing anything.
            sb.AppendLine(keyLabel);
            foreach (var post in group)
            {
                // The code and heading take precedence; the text is printed only when the code is
                // blank, and a post with neither writes nothing.
                if (!string.IsNullOrWhiteSpace(post.Code))
                {
                    sb.AppendLine(post.Code);
                    if (!string.IsNullOrWhiteSpace(post.Heading))
                    {
                        sb.AppendLine(post.Heading);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(post.Text))
                {
                    sb.AppendLine(post.Text);
                }
            }
        }
    }
}
