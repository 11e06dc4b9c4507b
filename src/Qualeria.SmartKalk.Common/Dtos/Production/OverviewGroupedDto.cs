/*
 * Holds summary amounts for a production overview together with its grouped rows. GroupedItems
 * starts as an empty list, so it is never null unless it is set to null.
 */
using Qualeria.Production.Common.Dtos;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class OverviewGroupedDto
{
    public decimal AgreedContractSum { get; set; }
    public decimal CalculatedRevenue { get; set; }
    public decimal CalculatedCost { get; set; }
    public decimal CostIncurred { get; set; }
    public decimal ProducedValue { get; set; }
    public decimal Invoiced { get; set; }
    public decimal ChangeAcceptedAmount { get; set; }
    public decimal ChangeInvoicedAmount { get; set; }
    public decimal ChangePaidAmount { get; set; }
    public IEnumerable<GroupedItemDto> GroupedItems { get; set; } = new List<GroupedItemDto>();
}
