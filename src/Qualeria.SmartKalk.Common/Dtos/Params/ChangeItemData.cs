/*
 * Pairs an item change with the transaction it belongs to.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class ChangeItemData
{
    public Guid TransactionId { get; set; }
    public LiteItemChange LiteItemChange { get; set; }
}
