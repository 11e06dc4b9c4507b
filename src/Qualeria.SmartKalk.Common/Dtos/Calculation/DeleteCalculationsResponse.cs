/*
 * Reports delete outcomes per calculation as one list of DeleteCalculationResultItem, which may
 * mix successes and failures in a single response.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Calculation;

public class DeleteCalculationsResponse {
    public List<DeleteCalculationResultItem> Results { get; set; } = new();
}

public class DeleteCalculationResultItem {
    public Guid CalculationId { get; set; }
    public bool Success { get; set; }
    /// <summary>null on success.</summary>
    public string? ErrorCode { get; set; }

    public static DeleteCalculationResultItem Deleted(Guid calculationId) =>
        new() { CalculationId = calculationId, Success = true };

    /// <summary>
    /// Sets Success to false and stores the caller's errorCode as given, unlike Deleted, which
    /// leaves ErrorCode unset.
    /// </summary>
    public static DeleteCalculationResultItem Failed(Guid calculationId, string errorCode) =>
        new() { CalculationId = calculationId, Success = false, ErrorCode = errorCode };
}
