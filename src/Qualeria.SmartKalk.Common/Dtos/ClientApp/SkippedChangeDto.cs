/*
 * Each entry names the item and the property involved, the SkippedChangeReason value, and
 * optionally the server's raw value and its display form.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

/// <summary>
/// Übersprungene Komponenten/Änderungen mit strukturiertem Grund.
/// </summary>
public class SkippedChangeDto {
    public Guid ItemId { get; set; }
    public string PropertyName { get; set; } = string.Empty;
    public SkippedChangeReason Reason { get; set; }
    public string? ServerValue { get; set; }
    public string? ServerDisplayValue { get; set; }
}
