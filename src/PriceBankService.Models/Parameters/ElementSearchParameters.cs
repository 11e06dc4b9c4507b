/*
 * Element search input: the same criteria as the element group parameters, plus Dimension and
 * Number, which ElementSearch documents also carry.
 */
using System.Collections.Generic;

namespace PriceBankService.Models.Parameters
{
    public class ElementSearchParameters : BaseSearchParameter, IHasSearchClassifications, IHasSearchDynamicProperties
    {
        public List<SearchClassification> Classifications { get; set; }
        public List<SearchDynamicProperty> DynamicProperties { get; set; }
        public string Dimension { get; set; }
        public string Number { get; set; }
    }
}
