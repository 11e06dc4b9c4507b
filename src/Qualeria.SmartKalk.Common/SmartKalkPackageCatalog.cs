using Qualeria.SmartKalk.Common.Enums;

namespace Qualeria.SmartKalk.Common;

/// <summary>
/// Which functional modules a product package grants.
/// </summary>
public static class SmartKalkPackageCatalog
{
    /// <summary>
    /// Only the pairs the packages are named for: Ns3420 grants Ns3420, AiStartKalk grants
    /// AiStartKalk, and PremiumPlus (formerly the Production product) grants Production.
    /// </summary>
    public static bool Grants(ProductCode code, SmartKalkModule module) => (code, module) switch
    {
        (ProductCode.Ns3420, SmartKalkModule.Ns3420) => true,
        (ProductCode.AiStartKalk, SmartKalkModule.AiStartKalk) => true,
        (ProductCode.PremiumPlus, SmartKalkModule.Production) => true,
        _ => false,
    };
}
