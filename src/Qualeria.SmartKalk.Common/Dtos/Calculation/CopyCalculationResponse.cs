/*
 * Result of copying a calculation: when built through the factories, Successful fills
 * CalculationId and Name and Failed fills only ErrorMessage, so which group is set follows
 * Success.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Calculation;

public class CopyCalculationResponse {
    public bool Success { get; set; }
    public Guid? CalculationId { get; set; }
    public string? Name { get; set; }
    public string? ErrorMessage { get; set; }

    public static CopyCalculationResponse Successful(Guid calculationId, string name) {
        return new CopyCalculationResponse { Success = true, CalculationId = calculationId, Name = name };
    }

    public static CopyCalculationResponse Failed(string errorMessage) {
        return new CopyCalculationResponse { Success = false, ErrorMessage = errorMessage };
    }
}
