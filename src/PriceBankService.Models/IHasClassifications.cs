/*
 * Gives search documents one shared way to read and set classifications.
 */
using System.Collections.Generic;

namespace PriceBankService.Models
{
    public interface IHasClassifications
    {
        List<ClassificationConnection> Classifications { get; set; }
    }
}
