namespace Qualeria.Calculation.Common.Dtos
{
    /// <summary>
    /// Markup settings of a menu item.
    /// </summary>
    public class MarkupItemDto
    {
    }

    /// <summary>
    /// An order placed for a calculation, read from a calculation file's OrderData.json.
    /// </summary>
    public class Order
    {
    }

    public class TimeAdditionTableRows
    {
    }

    public class GroupedMarkupData
    {
    }
}
