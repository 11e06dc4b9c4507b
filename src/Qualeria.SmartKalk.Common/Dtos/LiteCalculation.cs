/*
 * Describes a calculation with its identity, a root item, one page of its edges, paging counts,
 * number formats and nullable totals. All are plain auto-properties, so nothing here checks that
 * PageOutEdges agrees with PageNumber, TotalPages or TotalEdges.
 */
using System;
using System.Collections.Generic;
using Qualeria.Calculation.Common.Format;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculation
    {
        /// <summary>
        /// Starts as true, so a new instance is read-only until something sets it to false.
        /// </summary>
        public bool IsReadOnly { get; set; } = true;
        public Guid TransactionId { get; set; }
        public bool IsProductionStarted { get; set; }
        public Guid Id { get; set; }
        public Guid ProjectId { get; set; }
        public string Code { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string ItemType { get; set; }
        public LiteRoot Root { get; set; }
        public IEnumerable<LiteEdge> PageOutEdges { get; set; }
        public DateTime Time { get; set; }
        public int TotalEdges { get; set; }
        public int PageNumber { get; set; }
        public int TotalPages { get; set; }
        public bool IsLastActive { get; set; }
        public NumberFormat ElementNumberFormat { get; set; }
        public NumberFormat PostNumberFormat { get; set; }

        /// <summary>
        /// These eight totals share their names and nullable double types with CalculationSummary.
        /// </summary>
        public double? SalesPriceExcVat { get; set; }
        public double? SalesPrice { get; set; }
        public double? SumManHours { get; set; }
        public double? SumFullCost { get; set; }
        public double? SumMarkups { get; set; }
        public double? SumSubcontractorCost { get; set; }
        public double? SumMaterialCost { get; set; }
        public double? SumSalaryCost { get; set; }
        public int? GrossFloorArea { get; set; }
        public DateTime? TenderDate { get; set; }
    }
}
