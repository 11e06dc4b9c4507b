/*
 * Summary row for a template calculation; Description and BuildingTypeCode are optional, while
 * Updated is a non-nullable timestamp.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class TemplateSummaryDto {
    public Guid CalculationId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string? BuildingTypeCode { get; set; }
    public DateTime Updated { get; set; }
}
