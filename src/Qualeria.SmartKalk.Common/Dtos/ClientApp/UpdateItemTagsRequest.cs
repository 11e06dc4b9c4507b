/*
 * Sends the full list of assigned tag ids for one target in a calculation, together with the
 * Version the client holds.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class UpdateItemTagsRequest {
    public Guid CalculationId { get; set; }
    public Guid TargetId { get; set; }
    public List<Guid> AssignedTagIds { get; set; } = new();
    public long Version { get; set; }
}
