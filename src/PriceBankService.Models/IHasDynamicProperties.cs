/*
 * Gives element, group, post and resource search documents one shared dynamic-properties accessor.
 */
using System.Collections.Generic;

namespace PriceBankService.Models
{
    public interface IHasDynamicProperties
    {
        List<DynamicPropertyConnection> DynamicProperties { get; set; }
    }
}
