/*
 * A queued change that links an existing item through new edge data and a quantity.
 */
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class AddEdgeToExistingItemChange : CachedChange
{
    public Guid ExistingItemId { get; set; }
    public double Quantity { get; set; }
    public CachedEdgeData EdgeData { get; set; }
}
