/*
 * Element group extended with its child elements, their posts, and the alternatives matrix that
 * compares them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class ElementGroupWithAlternativesAndChildren : ElementGroup
    {
        [DataMember]
        public List<ElementWithChildren> Elements { get; set; }

        [DataMember]
        public AlternativeMatrix Matrix { get; set; }
    }
}
