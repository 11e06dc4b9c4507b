/*
 * Lists seven kinds of price match, from exact-code matches to nearest-code matches by name,
 * dimension or unit.
 */
namespace Qualeria.Calculation.IO.Common.Pricing;

public enum AutoPricingMatchKind
{
    ExactCode,
    ExactCodeUnitTieBreak,
    ExactCodeHighestPrice,
    NearestCode,
    NearestCodeByName,
    NearestCodeByDimension,
    NearestCodeByUnit
}
