/*
 * Groups own price bank items to add to one calculation within a transaction.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class OwnPricebankItemParams
{
    public Guid TransactionId { get; set; }
    public Guid CalculationId { get; set; }
    public List<OwnPricebankItem> Items { get; set; }
}
