/*
 * Numeric sub-summary with the same seven figures as SubSummary, typed as nullable doubles instead
 * of strings, plus Gwp and GwpHeated.
 */
namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculationSubSummary
    {
        public double? Count { get; set; }
        public double? FullCostSalary { get; set; }
        public double? FullCostMaterial { get; set; }
        public double? FullCostSubCon { get; set; }
        public double? FullCost { get; set; }
        public double? ManHours { get; set; }
        public double? SumPrice { get; set; }
        public double? Gwp { get; set; }
        public double? GwpHeated { get; set; }
    }
}
