/*
 * Pairs list paging and filter state with an item change.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class EditItemData
{
    public PartialListInfo PartialListInfo { get; set; }
    public LiteItemChange LiteItemChange { get; set; }
}
