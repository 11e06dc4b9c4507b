/*
 * Extends GroupedItemDto with an actual cost price supplied at construction. The GetActualCost
 * override returns that stored value, which may be null.
 */
using Qualeria.Calculation.Common.Interfaces;
using Qualeria.Calculation.Common.Menu;
using Qualeria.Production.Common.Dtos;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class SubContractorGroupedItemDto : GroupedItemDto
{
    /// <summary>
    /// Assigned only in the constructor and not changed afterwards.
    /// </summary>
    private decimal? _actualCostPrice;

    public SubContractorGroupedItemDto(global::Qualeria.Production.Common.Dtos.Production production, MenuItem group, IEnumerable<ICalculationEdge> edges, decimal? actualCostPrice)
        : base(production, group, edges)
    {
        _actualCostPrice = actualCostPrice;
    }

    protected override decimal? GetActualCost()
    {
        return _actualCostPrice;
    }
}
