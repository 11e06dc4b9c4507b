/*
 * A queued change whose whole payload is one price bank item.
 */
using Qualeria.SmartKalk.Common.Dtos.Params;

namespace Qualeria.SmartKalk.Common.Cache;

public class AddPricebankItemChange : CachedChange
{
    public PricebankItem Item { get; set; }
}
