using System;

namespace Qualeria.SmartKalk.Common.Cache;

/// <summary>
/// Every value is optional so that only the data set on an edge is kept in the cache.
/// </summary>
public class CachedEdgeData
{
    public double? QuantityAmendment { get; set; }
    public double? QuantityHbs { get; set; }
    public double? QuantityTariff { get; set; }
    public string QuantityString { get; set; }
    public float? Factor { get; set; }
    public string TariffData { get; set; }
    public bool ConsumptionIsLocked { get; set; }
    /// <summary>
    /// The domain-level CalculationEdge has an internal ConnectedCalculationItemService field
    /// that is bound during domain edge construction. Caching the raw edge forgets that binding
    /// across the JSON round trip, so when the API layer later converts a cached edge back
    /// into a domain edge for instrumentation/calc, the cyclic-edge logic throws
    /// "connected calculation item of {id} is not found on edge {id}". Persist the cyclic
    /// target id explicitly so the binding can be re-established on materialization.
    /// </summary>
    public Guid? ConnectedCalculationItemId { get; set; }
}
