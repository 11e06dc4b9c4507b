/*
 * Groups new items for one calculation within a transaction; Items is null until set.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class NewCalculationItemParams
{
    public Guid TransactionId { get; set; }
    public Guid CalculationId { get; set; }
    public List<NewCalculationItem> Items { get; set; }
}
