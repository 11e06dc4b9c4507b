/*
 * Implemented by all five search parameter classes, exposing their classification criteria.
 */
using System.Collections.Generic;

namespace PriceBankService.Models.Parameters
{
    public interface IHasSearchClassifications
    {
        List<SearchClassification> Classifications { get; set; }
    }
}
