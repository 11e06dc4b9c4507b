/*
 * Exposes dynamic property criteria; every search parameter class except BuildingSearchParameters
 * implements it.
 */
using System.Collections.Generic;

namespace PriceBankService.Models.Parameters
{
    public interface IHasSearchDynamicProperties
    {
        List<SearchDynamicProperty> DynamicProperties { get; set; }
    }

}
