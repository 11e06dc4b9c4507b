/*
 * Pairs list paging and filter state with price bank items to add.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class AddPricebankItemData
{
    public PartialListInfo PartialListInfo { get; set; }
    public PricebankItemParams ItemParams { get; set; }
}
