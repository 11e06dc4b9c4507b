/*
 * Carries the filter and sort choices for a calculation view through ICalculationFilter: a
 * free-text search, selection values, on/off restrictions, and a sort key in Order whose direction
 * IsDesc gives.
 */
using Qualeria.SmartKalk.Common.Interfaces;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class CalculationFilter : ICalculationFilter
    {
        public string SearchString { get; set; }

        /// <summary>
        /// Selections, including the calculation and transaction ids, are strings rather than
        /// Guids, so they can be empty or not parse.
        /// </summary>
        public string SelectedLevelString { get; set; }
        public string SelectedCalcId { get; set; }
        public string TransactionId { get; set; }
        public string SelectedChapter { get; set; }
        public string SelectedMilestone { get; set; }
        public string SelectedPostTags { get; set; }

        public bool ShowOnlyItemsWithoutPriceOrQuantity { get; set; }
        public bool ShowOnlyOptionals { get; set; }
        public bool ShowOnlyIncomplete { get; set; }
        public string Order { get; set; }
        public bool IsDesc { get; set; }
        public bool ShowOnlySubcontractorResources { get; set; }
    }
}
