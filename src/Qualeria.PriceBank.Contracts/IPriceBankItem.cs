/*
 * Describes a read-only priced item where the id and the price may both be absent.
 */
using System;

namespace Qualeria.PriceBank.Contracts
{
    public interface IPriceBankItem
    {
        Guid? ID { get; }
        string Name { get; }
        string Dimension { get; }
        string UnitName { get; }
        decimal? Price { get; }
    }
}
