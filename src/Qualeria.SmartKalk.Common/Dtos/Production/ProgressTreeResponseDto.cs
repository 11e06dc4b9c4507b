/*
 * Carries the top-level nodes of a progress tree, with a filter description, a progress update
 * flag and tree-wide totals.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class ProgressTreeResponseDto
{
    public IList<ProgressTreeItemDto> Items { get; set; } = new List<ProgressTreeItemDto>();
    public string? FilterDescription { get; set; }
    public bool CanUpdateProgress { get; set; }
    public decimal TotalProducedValue { get; set; }
    public decimal TotalPrice { get; set; }
    public decimal TotalFullCost { get; set; }
}
