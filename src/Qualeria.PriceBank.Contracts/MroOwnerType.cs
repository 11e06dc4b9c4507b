/*
 * Says what kind of record an MRO entry belongs to; an unassigned value reads as Building (0).
 */
namespace Qualeria.PriceBank.Contracts
{
    public enum MroOwnerType
    {
        Building = 0,
        Element = 1,
        Resource = 2,
        Post = 3
    }
}
