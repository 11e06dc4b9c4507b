/*
 * The modules that are checked through ICurrentUserContext.HasModule. Each member has an explicit
 * number.
 */
namespace Qualeria.SmartKalk.Common.Enums
{
    public enum SmartKalkModule
    {
        Base = 0,
        OwnPriceBase = 1,
        Production = 2,
        Ns3420 = 3,
        AiStartKalk = 4
    }
}
