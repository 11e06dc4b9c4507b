using System;

namespace Qualeria.SmartKalk.Common.Cache;

/// <summary>
/// Base type for every queued edit; subtypes are told apart by their concrete type.
/// </summary>
public abstract class CachedChange
{
    public Guid? SourceId { get; set; }
    // Account determines which mark/account plan will be copied, only if it's a new item
    public string Account { get; set; }
}
