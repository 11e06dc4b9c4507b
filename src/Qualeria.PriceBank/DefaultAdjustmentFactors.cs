/*
 * Supplies built-in quantity adjustment factors for element prices: nine Amount/Factor pairs, from
 * one table for the unit "m²" and another for every other unit. Items are yielded lazily in
 * descending Amount order, and each enumeration creates new AdjustmentFactorItem instances. Within
 * each table the factor falls as Amount grows; for m², Amount 5 has 1.4 and Amount 5000 has 0.8.
 */
using System.Collections.Generic;

namespace Qualeria.PriceBank
{
    /// <summary>
    /// Standard faktorer for mengdejustering av elementpriser. Større mengde gir lavere pris per enhet.
    /// </summary>
    public class DefaultAdjustmentFactors
    {
        /// <summary>
        /// The unit is matched by exact ordinal string equality, so null, "m2" or any other
        /// spelling gets the second table. Both tables use the same nine amounts, and
        /// AdjustmentFactorItem equality compares Amount only, so items at matching positions in
        /// the two tables are equal.
        /// </summary>
        public static IEnumerable<AdjustmentFactorItem> GetDefaultItems(string unit)
        {
            if (unit == "m²")
            {
                // In the m² table, Amount 250 has Factor 1; smaller amounts rise to 1.4 and larger
                // ones fall to 0.8.
                yield return new AdjustmentFactorItem { Amount = 5000, Factor = 0.8 };
                yield return new AdjustmentFactorItem { Amount = 2000, Factor = 0.82 };
                yield return new AdjustmentFactorItem { Amount = 1000, Factor = 0.85 };
                yield return new AdjustmentFactorItem { Amount = 500, Factor = 0.9 };
                yield return new AdjustmentFactorItem { Amount = 250, Factor = 1 };
                yield return new AdjustmentFactorItem { Amount = 100, Factor = 1.1 };
                yield return new AdjustmentFactorItem { Amount = 50, Factor = 1.15 };
                yield return new AdjustmentFactorItem { Amount = 10, Factor = 1.25 };
                yield return new AdjustmentFactorItem { Amount = 5, Factor = 1.4 };
            }
            else
            {
                // In the other table, Factor 1 sits at Amount 10, and the largest step is between
                // 10 and 5 (1 to 1.35).
                yield return new AdjustmentFactorItem { Amount = 5000, Factor = 0.85 };
                yield return new AdjustmentFactorItem { Amount = 2000, Factor = 0.86 };
                yield return new AdjustmentFactorItem { Amount = 1000, Factor = 0.87 };
                yield return new AdjustmentFactorItem { Amount = 500, Factor = 0.88 };
                yield return new AdjustmentFactorItem { Amount = 250, Factor = 0.9 };
                yield return new AdjustmentFactorItem { Amount = 100, Factor = 0.92 };
                yield return new AdjustmentFactorItem { Amount = 50, Factor = 0.95 };
                yield return new AdjustmentFactorItem { Amount = 10, Factor = 1 };
                yield return new AdjustmentFactorItem { Amount = 5, Factor = 1.35 };
            }
        }
    }
}
