using System;

namespace Qualeria.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Units are the same when they are equal after trimming, ignoring case.
        /// </summary>
        public static bool CompareUnits(string unit, string otherUnit) =>
            string.Equals(unit?.Trim(), otherUnit?.Trim(), StringComparison.OrdinalIgnoreCase);
    }
}
