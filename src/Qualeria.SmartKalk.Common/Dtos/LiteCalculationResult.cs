/*
 * Bundles a calculation with its summary and sub-summary, the menu tree, and the nullable ids of a
 * new item and its parent.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculationResult
    {
        public LiteCalculation Calculation { get; set; }
        public LiteCalculationSummary Summary { get; set; }
        public LiteCalculationSubSummary SubSummary { get; set; }
        public IEnumerable<LiteLevelsStructure> Menu { get; set; }
        public Guid? NewItemId { get; set; }
        public Guid? NewItemParentId { get; set; }
    }
}
