/*
 * Building search input: the shared text and paging fields plus classification criteria.
 */
using System.Collections.Generic;

namespace PriceBankService.Models.Parameters
{
    public class BuildingSearchParameters : BaseSearchParameter, IHasSearchClassifications
    {
        public List<SearchClassification> Classifications { get; set; }
    }
}
