/*
 * Models a link from a source item to a target item in a calculation, together with the link's own
 * quantities, costs and flags. Most Target* properties read and write straight through to the
 * Target LiteItem. Target must therefore be set before any of them is touched, and a write changes
 * that item for every edge holding the same instance. Only SourceID tolerates a missing item.
 */
using System;
using System.Collections.Generic;
using Qualeria.Calculation.Common;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteEdge
    {
        public Guid ID { get; set; }
        /// <summary>
        /// Yields null when Source is null, and otherwise the source Guid as a string.
        /// </summary>
        public string SourceID => Source?.ID.ToString();
        /// <summary>
        /// Throws NullReferenceException if Target is null, as do the pass-through properties
        /// below.
        /// </summary>
        public Guid TargetID => Target.ID;

        public string TargetName { get => Target.Name; set => Target.Name = value; }
        public string TargetCode { get => Target.Code; set => Target.Code = value; }
        public string TargetNumber { get => Target.Number; set => Target.Number = value; }
        public string TargetItemType { get => Target.ItemType; set => Target.ItemType = value; }
        public Guid TargetCalculationId { get => Target.CalculationId; set => Target.CalculationId = value; }
        public string TargetDimension { get => Target.Dimension; set => Target.Dimension = value; }
        /// <summary>
        /// Stored on the edge itself, not on Target, as TargetOutEdges is.
        /// </summary>
        public string TargetBuildingPartNumber { get; set; }
        /// <summary>
        /// Maps to Target.DescriptionHtml, not UserDescriptionHtml.
        /// </summary>
        public string TargetDescription { get => Target.DescriptionHtml; set => Target.DescriptionHtml = value; }
        public string TargetTimeConsumption { get => Target.TimeConsumption; set => Target.TimeConsumption = value; }
        public string TargetUnitTimeConsumption { get => Target.UnitTimeConsumption; set => Target.UnitTimeConsumption = value; }
        public double? TargetDiscount { get => Target.Discount; set => Target.Discount = value; }
        public double? TargetMarkup { get => Target.Markup; set => Target.Markup = value; }
        /// <summary>
        /// Despite its name, this is the target's Unit, not a formatted quantity.
        /// </summary>
        public string QuantityUnitString { get => Target.Unit; set => Target.Unit = value; }
        /// <summary>
        /// Kept apart from Target.OutEdges, so setting one does not change the other.
        /// </summary>
        public IEnumerable<LiteEdge> TargetOutEdges { get; set; }

        public LiteItem Source { get; set; }
        public LiteItem Target { get; set; }

        public double Rate { get; set; }
        public double Quantity { get; set; }
        public double? QuantityHbs { get; set; }
        public double? QuantityTariff { get; set; }
        public double? QuantityAmendment { get; set; }
        public double? QuantityDelta { get; set; }
        /// <summary>
        /// Adds the four nullable quantities to Quantity and counts null as 0; for example 10 + 2 +
        /// null + -1 + 0.5 gives 11.5.
        /// </summary>
        public double QuantitySum => Quantity + (QuantityHbs ?? 0) + (QuantityTariff ?? 0) + (QuantityAmendment ?? 0) + (QuantityDelta ?? 0);
        /// <summary>
        /// Set on its own and not derived from QuantitySum.
        /// </summary>
        public string QuantityString { get; set; }
        public double FullCost { get; set; }
        public double UnitFullCost { get; set; }
        public double SalesPrice { get; set; }
        public double UnitSalesPrice { get; set; }
        public double Consumption { get; set; }

        public double TimeConsumption { get; set; }
        public double UnitTimeConsumption { get; set; }
        public double Salary { get; set; }
        public double Material { get; set; }
        public double Subcon { get; set; }
        public double Profit { get; set; }

        public bool IsAnyAttachment { get; set; }
        public bool IsFinished { get; set; }

        public bool IsAnyTag { get; set; }
        public string TagsNames { get; set; }

        public bool IsAnyMilestone { get; set; }
        public string MilestoneName { get; set; }
        public Guid? MilestoneId { get; set; }

        public bool IsAnyPrecut { get; set; }

        public bool IsItOptional { get; set; }
        public bool IsHardHat { get; set; }
        public bool IsConsumptionLocked { get; set; }

        public double Gwp { get; set; }
        public bool HasInternalCommentWarning { get; set; }
        public bool IsTariff { get; set; }
        public double? TimeMarkup { get; set; }
        public double? CalculationTimeFactor { get; set; }
        public double? AccountPlanTimeFactor { get; set; }
        public double? ResourceTimeFactor { get; set; }
    }
}
