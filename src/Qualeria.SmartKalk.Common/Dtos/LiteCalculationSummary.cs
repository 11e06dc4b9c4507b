/*
 * Combines who created a calculation and when, both kept as strings, with nullable totals and
 * per-square-metre figures.
 */
namespace Qualeria.SmartKalk.Common.Dtos
{
    /// <summary>
    /// Sammanställning i webbklienten.
    /// </summary>
    public class LiteCalculationSummary
    {
        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public string CostEstimateType { get; set; }

        public double? SumManHours { get; set; }
        public double? SumFullCost { get; set; }
        public double? SumMarkups { get; set; }
        /// <summary>
        /// The price totals are named SumPriceExcVat and SumPriceIncVat here, not SalesPriceExcVat
        /// and SalesPrice as in LiteCalculation.
        /// </summary>
        public double? SumPriceExcVat { get; set; }
        public double? SumPriceIncVat { get; set; }
        public double? SumSalaryCost { get; set; }
        public double? SumGwp { get; set; }
        public double? SumGwpHeated { get; set; }
        public double? GwpEstimatePerM2 { get; set; }
        public double? SumEstimatePerM2 { get; set; }
    }
}
