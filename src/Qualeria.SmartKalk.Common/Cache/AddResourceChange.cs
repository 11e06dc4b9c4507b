using Qualeria.Calculation.Common;
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class AddResourceChange : AddCalculationItemChange
{
    public Guid ResourceId { get; set; }
    /// <summary>
    /// ResourceKind is stored as a raw int; null leaves the kind to the consumer.
    /// </summary>
    public int? ResourceKind { get; set; }
    public int? ItemSubType { get; set; }
    /// <summary>
    /// NS3420 precut flag. When true, moisture is NOT added during BAT
    /// resolution and the material's HbsId is preserved (not cleared).
    /// Pipeline: BAT → lookup with precut=true → result is precut (moisture 0%, HbsId preserved).
    /// </summary>
    public bool? IsPrecut { get; set; }
    /// <summary>When true, copies all calculated values (name, unit, price, quantity, etc.)
    /// from an existing catalog item instead of recalculating against the BAT catalog.</summary>
    public bool PreserveValues { get; set; }
}
