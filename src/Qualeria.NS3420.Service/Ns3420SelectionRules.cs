/*
 * Static helpers for selections and keywords: they spot selection values that need extra text, and
 * they compare strings case-insensitively after removing colons and trimming.
 */
using Qualeria.NS3420.Common.Dtos;

namespace Qualeria.NS3420.Service;

internal static class Ns3420SelectionRules
{
    private const string AndreKravKeyword = "Andre krav";

    public static bool NeedsOtherText(MatrixSelectionBase selection)
    {
        // Only the exact strings "9" and "99" match, so values such as "09" or " 9" return false.
        return selection.Value is "9" or "99";
    }

    public static bool NormalizedEquals(string? a, string? b)
    {
        return string.Equals(Normalize(a), Normalize(b), StringComparison.OrdinalIgnoreCase);
    }

    public static string Normalize(string? value)
    {
        // Null becomes empty. For example, " Andre krav: " becomes "Andre krav", which
        // NormalizedEquals then treats as equal to "andre krav".
        return (value ?? string.Empty).Replace(":", string.Empty).Trim();
    }

    public static bool IsAndreKravKeyword(Keyword keyword)
    {
        return NormalizedEquals(keyword.Text, AndreKravKeyword);
    }
}
