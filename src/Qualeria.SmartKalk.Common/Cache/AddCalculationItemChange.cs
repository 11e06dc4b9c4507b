/*
 * Holds the fields shared by queued changes that add a new item under the parent given by
 * ParentId. The element, group, post and resource add changes extend it with the id of the item
 * they add.
 */
using Qualeria.Calculation.Common;
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public abstract class AddCalculationItemChange : CachedChange
{
    public Guid ParentId { get; set; }
    public string CustomIdentifier { get; set; }
    /// <summary>
    /// Quantity, Price and Markup can be null, unlike Order and Factor, which always hold a number.
    /// </summary>
    public double? Quantity { get; set; }
    public double? Price { get; set; }
    public double? Markup { get; set; }
    public string QuantityString { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
    public string Code { get; set; }
    public string Unit { get; set; }
    public int Order { get; set; }
    public double Factor { get; set; }
    public string DeclareAs { get; set; }
    public bool IsLastInGroup { get; set; }
    public CachedEdgeData EdgeData { get; set; }
}
