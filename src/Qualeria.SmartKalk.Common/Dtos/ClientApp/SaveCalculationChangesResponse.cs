/*
 * Describes the outcome of saving calculation changes: success with a new version and recalculated
 * values, a plain failure with a message, or a version conflict. The three static factories build
 * these cases, and only Successful sets Success to true; neither failure path sets NewVersion,
 * which stays 0. The recalculated lists start empty and this class does not enforce the cap. The
 * code that fills RecalculatedEdges has to stop at MaxRecalculatedEdges and set
 * RecalculatedEdgesTruncated itself.
 */
using Newtonsoft.Json;

namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class SaveCalculationChangesResponse {
    /// <summary>Harte Obergrenze für Recalculated-Listen in der Response.</summary>
    public const int MaxRecalculatedEdges = 500;

    public bool Success { get; set; }
    public long NewVersion { get; set; }
    public List<RecalculatedEdgeDto> RecalculatedEdges { get; set; } = new();
    public List<RecalculatedItemDto> RecalculatedItems { get; set; } = new();
    public ConflictInfoDto? Conflict { get; set; }

    /// <summary>True, wenn wegen der Obergrenze MaxRecalculatedEdges abgeschnitten wurde.</summary>
    public bool RecalculatedEdgesTruncated { get; set; }

    public string? ErrorMessage { get; set; }

    public static SaveCalculationChangesResponse Successful(long newVersion) {
        return new SaveCalculationChangesResponse { Success = true, NewVersion = newVersion };
    }

    public static SaveCalculationChangesResponse Failed(string errorMessage) {
        return new SaveCalculationChangesResponse { Success = false, ErrorMessage = errorMessage };
    }

    /// <summary>
    /// A conflict comes back with Success false and no ErrorMessage, so a client tells it apart
    /// from a plain failure by a non-null Conflict.
    /// </summary>
    public static SaveCalculationChangesResponse WithConflict(ConflictInfoDto conflict) {
        return new SaveCalculationChangesResponse { Success = false, Conflict = conflict };
    }
}

/// <summary>
/// Values recomputed for one edge by a save; every figure is a nullable double, so a row can carry
/// only some of them.
/// </summary>
public class RecalculatedEdgeDto {
    public Guid EdgeId { get; set; }
    public double? QuantitySum { get; set; }
    public double? Rate { get; set; }
    public double? SalesPrice { get; set; }
    public double? CostPrice { get; set; }
    public double? Consumption { get; set; }
    public double? TimeConsumption { get; set; }
    public double? FullCost { get; set; }
    public double? UnitFullCost { get; set; }
    public double? UnitSalesPrice { get; set; }
    public double? MaterialCost { get; set; }
    public double? SalaryCost { get; set; }
    public double? SubcontractorCost { get; set; }
}

public class RecalculatedItemDto {
    public Guid ItemId { get; set; }
    public double? Rate { get; set; }
    public double? TotalSalesPrice { get; set; }
    public double? TotalCostPrice { get; set; }
    public string? Number { get; set; }
}

/// <summary>
/// Holds the server's and the client's version numbers side by side; the conflicting user and
/// timestamp are optional.
/// </summary>
public class ConflictInfoDto {
    public long ServerVersion { get; set; }
    public long ClientVersion { get; set; }
    public string? ConflictingUser { get; set; }
    public DateTime? ConflictingTimestamp { get; set; }
}
