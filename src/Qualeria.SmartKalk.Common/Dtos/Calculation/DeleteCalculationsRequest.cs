/*
 * Lists the calculation ids to delete; the list starts empty instead of null.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Calculation;

public class DeleteCalculationsRequest {
    public List<Guid> CalculationIds { get; set; } = new();
}
