namespace Qualeria.SmartKalk.Common.Dtos.Edge;

/// <summary>
/// An item of the user's own price bank found by a search.
/// </summary>
public class OwnCalculationItemDto {
}
