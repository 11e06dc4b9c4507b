/*
 * Represents one node of a progress tree: item data, quantities, progress figures and money
 * values, with child nodes in Children. Quantities and progress use double, while money uses
 * decimal. The two totals are computed on each read and are left out of JSON.
 */
using System.Text.Json.Serialization;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class ProgressTreeItemDto
{
    public Guid Id { get; set; }
    public Guid ItemId { get; set; }
    public char ItemType { get; set; }
    public bool IsItemChange { get; set; }
    public bool IsLeaf { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Number { get; set; } = string.Empty;
    public string Unit { get; set; } = string.Empty;
    public bool IsAdjusted { get; set; }
    public bool CanEditQuantity { get; set; }
    public double Quantity { get; set; }
    public double? OriginalQuantity { get; set; }
    public string QuantityDisplay { get; set; } = string.Empty;
    public double? ProgressInPeriod { get; set; }
    public double? ProgressTotal { get; set; }
    public double? ProgressPercent { get; set; }
    public string? ProgressPercentRange { get; set; }
    public double? ProgressLocked { get; set; }
    public bool ShowProgressPercent { get; set; } = true;
    public decimal UnitSalesPrice { get; set; }
    public decimal Price { get; set; }
    public decimal FullCost { get; set; }
    public decimal ProducedValue { get; set; }
    public string? Comment { get; set; }

    // Expansion state
    public bool IsExpanded { get; set; }

    /// <summary>
    /// Starts empty, and it must not be null when a total is read, because the totals call Any on
    /// it.
    /// </summary>
    public IList<ProgressTreeItemDto> Children { get; set; } = new List<ProgressTreeItemDto>();

    [JsonIgnore]
    public decimal TotalProducedValue => Children.Any() ? Children.Sum(c => c.TotalProducedValue) : ProducedValue;

    [JsonIgnore]
    public decimal TotalPrice => Children.Any() ? Children.Sum(c => c.TotalPrice) : Price;
}
