namespace Qualeria.NS3420.Service;

/// <summary>
/// Pieces of an NS3420 code: a detail id ends in one placeholder letter per matrix column, and a
/// full code puts each column's value where its letter stands.
/// </summary>
internal static class Ns3420CodeParts
{
    /// <summary>
    /// Column placeholders are the uppercase letters A to Z.
    /// </summary>
    public static bool IsPlaceholder(char ch) => ch is >= 'A' and <= 'Z';

    /// <summary>
    /// The number of code characters a placeholder stands for; 0 for any other character.
    /// </summary>
    public static int PlaceholderWidth(char ch) => IsPlaceholder(ch) ? 1 : 0;

    /// <summary>
    /// Substring clamped to the string, so a start or length past the end gives what is there, or "".
    /// </summary>
    public static string SafeSubString(string s, int start, int length)
    {
        if (string.IsNullOrEmpty(s) || start >= s.Length || length <= 0)
            return string.Empty;
        start = Math.Max(start, 0);
        return s.Substring(start, Math.Min(length, s.Length - start));
    }

    /// <summary>
    /// Book id, heading id, the detail id without its column letters, then each column's value, or
    /// its letter when no value was chosen, so "F" + "B1.2" + "1AB" with values "2" and null gives
    /// "FB1.212B".
    /// </summary>
    public static string AssembleCode(string bookId, string headingId, string detailId, string?[] selections, char[] detailLetters, bool otherDemandsYes)
    {
        var code = bookId + headingId + detailId[..^detailLetters.Length];
        for (int i = 0; i < detailLetters.Length; i++)
        {
            code += selections[i] ?? detailLetters[i].ToString();
        }
        return code;
    }
}
