/*
 * Returns a list of own calculation items with a TotalCount that is set separately from Items, so
 * it need not equal Items.Count.
 */
using Qualeria.SmartKalk.Common.Dtos.Edge;

namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class SearchOwnCalculationItemsResponse {
    public List<OwnCalculationItemDto> Items { get; set; } = new();
    public int TotalCount { get; set; }
}
