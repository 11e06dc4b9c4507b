/*
 * A queued edit to one edge, found by its id, source and target. It holds old and new values for
 * three properties, plus an account plan.
 */
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class ModifyEdgeChange : CachedChange
{
    public Guid EdgeId { get; set; }
    public Guid EdgeSourceId { get; set; }
    public Guid EdgeTargetId { get; set; }
    public CachedPropertyChange<double> Quantity { get; set; }
    public CachedPropertyChange<double?> QuantityAmendment { get; set; }
    public CachedPropertyChange<bool> Optional { get; set; }
    public string AccountPlan { get; set; }
}
