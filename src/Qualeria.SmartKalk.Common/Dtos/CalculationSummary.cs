/*
 * Holds one calculation's id with its price, man-hour and cost totals; every total is a nullable
 * double, so a missing figure stays null instead of becoming zero.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class CalculationSummary
    {
        public Guid CalculationId { get; set; }
        public double? SalesPriceExcVat { get; set; }
        public double? SalesPrice { get; set; }
        public double? SumManHours { get; set; }
        public double? SumFullCost { get; set; }
        public double? SumMarkups { get; set; }
        public double? SumSubcontractorCost { get; set; }
        public double? SumMaterialCost { get; set; }
        public double? SumSalaryCost { get; set; }
    }
}
