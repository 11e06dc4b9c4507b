/*
 * A queued change whose whole payload is one own price bank item.
 */
using Qualeria.SmartKalk.Common.Dtos.Params;

namespace Qualeria.SmartKalk.Common.Cache;

public class AddOwnPricebankItemChange : CachedChange
{
    public OwnPricebankItem Item { get; set; }
}
