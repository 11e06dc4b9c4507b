/*
 * Request and response for taking chosen edges of a source calculation into an own price bank,
 * plus a request that saves a menu root as XML together with a version number.
 */
using Newtonsoft.Json;

namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class SaveItemsToOwnPriceBankRequest {
    public Guid SourceCalculationId { get; set; }
    public List<Guid> SourceEdgeIds { get; set; } = new();
    public bool CopyDocuments { get; set; }

    /// <summary>
    /// Optionale Namens-Überschreibungen. Schlüssel ist die Quell-Edge-Id.
    /// </summary>
    [JsonProperty(IsReference = false)]
    public Dictionary<Guid, string>? EdgeNameOverrides { get; set; }
}

/// <summary>
/// Returns the id of the own price bank calculation, old-to-new edge id mappings and skipped edge
/// ids; both lists start empty.
/// </summary>
public class SaveItemsToOwnPriceBankResponse {
    public Guid OwnPriceBankCalculationId { get; set; }
    public List<IdMappingDto> EdgeIdMappings { get; set; } = new();
    public List<Guid> SkippedEdgeIds { get; set; } = new();
}

public class SaveMenuRootRequest {
    public Guid CalculationId { get; set; }
    public string MenuRootXml { get; set; } = string.Empty;
    public long Version { get; set; }
}
