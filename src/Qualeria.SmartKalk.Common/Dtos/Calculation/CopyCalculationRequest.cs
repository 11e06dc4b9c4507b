namespace Qualeria.SmartKalk.Common.Dtos.Calculation;

public class CopyCalculationRequest {
    public Guid CalculationId { get; set; }

    /// <summary>
    /// TargetProjectId and NewName are nullable, so a request may leave either unset.
    /// </summary>
    public Guid? TargetProjectId { get; set; }

    /// <summary>
    /// Defaults to true, so an omitted flag still copies.
    /// </summary>
    public string? NewName { get; set; }

    /// <summary>Whether to copy document links from the source calculation. Default: true.</summary>
    public bool CopyDocuments { get; set; } = true;

    /// <summary>Whether to copy tag assignments from the source calculation. Default: true.</summary>
    public bool CopyTags { get; set; } = true;
}
