namespace Qualeria.SmartKalk.Common.Enums;

/// <summary>
/// Represent an authorized application that utilizes Smart Kalk.
/// The numbers 982x, where 'x' is a digit, is reserved for authorization checks.
/// </summary>
public enum ProductCode
{
    /// <summary>
    /// Values are external product codes checked against the user's ProductCodes and must not be
    /// renumbered.
    /// </summary>
    SmartKalkWeb = 9838,
    Ns3420 = 9822,
    Pro = 9820,

    //Feb 2025. PriceData and PriceDataManagement is set to deprecated, and package names will be reused
    BasisPlus = 9858, //Previous value PriceData (= 9824)
    StandardPlus = 9859, //Previous value none
    ProffPlus = 9864, //Previous value PriceDataManagement
    PremiumPlus = 9867, //Previous value the "Production" product (= 9836)
    /// <summary>
    /// AiStartKalk has both a product code here and a module in SmartKalkModule.
    /// </summary>
    AiStartKalk = 9854, //AI-StartKalk service that provides AI-driven calculations and suggestions
}
