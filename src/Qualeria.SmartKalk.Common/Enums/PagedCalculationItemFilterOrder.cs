/*
 * Sort keys for paged calculation item lists. The values count up from zero in the order they are
 * declared, so reordering the members changes their numbers.
 */
namespace Qualeria.SmartKalk.Common.Enums
{
    public enum PagedCalculationItemFilterOrder
    {
        Name,
        Number,
        Code,
        Quantity,
        QuantityUnitString,
        Dimension,
        UnitTimeConsumption,
        Rate,
        UnitFullCost,
        UnitSalesPrice,
        TimeConsumption,
        FullCost,
        SalesPrice,
    }
}
