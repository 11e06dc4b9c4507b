/*
 * Chooses how a new post number is generated: the Default rule or the PriceBank rule.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public enum PostNumberingRule
{
    Default,
    PriceBank
}
