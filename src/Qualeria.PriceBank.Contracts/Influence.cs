using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    /// <summary>
    /// An influence on a task; the contract carries no members of its own.
    /// </summary>
    [DataContract]
    public class Influence
    {
    }
}
