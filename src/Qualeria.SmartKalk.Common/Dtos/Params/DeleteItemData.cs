/*
 * Identifies the item, its edge and its calculation for a delete, with a transaction id and list
 * paging and filter state.
 */
using Newtonsoft.Json;
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class DeleteItemData
{
    public Guid ItemId { get; set; }
    public Guid EdgeId { get; set; }
    public Guid TransactionId { get; set; }
    public Guid CalculationId { get; set; }
    public PartialListInfo PartialListInfo { get; set; }
}
