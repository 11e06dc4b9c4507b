/*
 * Compares strings ordinally, treating null and empty strings as equal to each other.
 */
namespace Qualeria.SmartKalk.Common.Extensions;

public static class Comparison
{
    public static bool AreEqual(string a, string b)
    {
        if (string.IsNullOrEmpty(a))
            return string.IsNullOrEmpty(b);
        return a.Equals(b, StringComparison.Ordinal);
    }
}
