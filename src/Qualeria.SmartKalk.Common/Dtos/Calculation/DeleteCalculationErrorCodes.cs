namespace Qualeria.SmartKalk.Common.Dtos.Calculation;

/// <summary>
/// Structured error codes returned by the calculation DELETE endpoint
/// in the application/problem+json body. Callers should prefer this
/// over parsing the human-readable detail text.
/// </summary>
public static class DeleteCalculationErrorCodes
{
    /// <summary>
    /// Clients compare these strings, so the values must stay the same.
    /// </summary>
    public const string NotFound = "NotFound";
    public const string AccessDenied = "AccessDenied";
    public const string Error = "Error";
}
