/*
 * Pairs list paging and filter state with the parameters for new calculation items.
 */
using Qualeria.Calculation.Common;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class AddItemData
{
    public PartialListInfo PartialListInfo { get; set; }
    public NewCalculationItemParams ItemParams { get; set; }
}
