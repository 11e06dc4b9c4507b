/*
 * Carries a progress update for one item; each progress value and the comment may be null.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class UpdateProgressDto
{
    public Guid ItemId { get; set; }
    public double? ProgressInPeriod { get; set; }
    public double? ProgressTotal { get; set; }
    public double? ProgressPercent { get; set; }
    public string? Comment { get; set; }
}
