/*
 * Post search input: shared text and paging, classification and dynamic property criteria, and a
 * Dimension, but no Number, unlike element searches.
 */
using System.Collections.Generic;

namespace PriceBankService.Models.Parameters
{
    public class PostSearchParameters : BaseSearchParameter, IHasSearchClassifications, IHasSearchDynamicProperties
    {
        public List<SearchClassification> Classifications { get; set; }
        public List<SearchDynamicProperty> DynamicProperties { get; set; }
        public string Dimension { get; set; }
    }
}
