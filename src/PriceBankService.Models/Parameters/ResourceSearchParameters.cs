/*
 * Resource search input, the widest parameter set: besides the shared fields and criteria, it
 * accepts typed identifiers, a Type and a Dimension.
 */
using System.Collections.Generic;

namespace PriceBankService.Models.Parameters
{
    public class ResourceSearchParameters : BaseSearchParameter, IHasSearchClassifications, IHasSearchDynamicProperties
    {
        public List<SearchIdentifier> Identifiers { get; set; }
        public List<SearchClassification> Classifications { get; set; }
        public List<SearchDynamicProperty> DynamicProperties { get; set; }
        public string Type { get; set; }

        public string Dimension { get; set; }
    }
}
