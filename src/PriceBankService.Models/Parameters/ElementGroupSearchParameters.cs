/*
 * Element group search input, adding classification and dynamic property criteria to the shared
 * fields through the two search interfaces.
 */
using System.Collections.Generic;

namespace PriceBankService.Models.Parameters
{
    public class ElementGroupSearchParameters : BaseSearchParameter, IHasSearchClassifications, IHasSearchDynamicProperties
    {
        public List<SearchClassification> Classifications { get; set; }
        public List<SearchDynamicProperty> DynamicProperties { get; set; }
    }
}
