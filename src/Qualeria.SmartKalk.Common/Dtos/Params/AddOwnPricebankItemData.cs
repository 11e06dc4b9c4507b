/*
 * Pairs list paging and filter state with own price bank items to add.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class AddOwnPricebankItemData
{
    public PartialListInfo PartialListInfo { get; set; }
    public OwnPricebankItemParams ItemParams { get; set; }
}
