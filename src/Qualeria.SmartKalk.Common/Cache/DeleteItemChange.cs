/*
 * A queued deletion that names the item and one edge, with the edge's source and target ids.
 */
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class DeleteItemChange : CachedChange
{
    public Guid ItemId { get; set; }
    public Guid EdgeId { get; set; }
    public Guid EdgeSourceId { get; set; }
    public Guid EdgeTargetId { get; set; }
}
