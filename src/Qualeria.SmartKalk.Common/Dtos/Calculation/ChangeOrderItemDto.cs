/*
 * Describes a change to one change-order item keyed by ProductionId; every other field is
 * nullable, so each can be left unset independently.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Calculation;

public class ChangeOrderItemDto
{
    public Guid ProductionId { get; set; }

    public decimal? Quantity { get; set; }

    public decimal? CostPrice { get; set; }

    public decimal? SalesPrice { get; set; }

    public string? LineNumber { get; set; }

    public string? Name { get; set; }

    public string? Unit { get; set; }
}
