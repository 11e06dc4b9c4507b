/*
 * Groups price bank items to add to one calculation within a transaction.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class PricebankItemParams
{
    public Guid TransactionId { get; set; }
    public Guid CalculationId { get; set; }
    public List<PricebankItem> Items { get; set; }
}
