/*
 * Element extended with the list of ElementPost lines that make it up.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class ElementWithChildren : Element
    {
        [DataMember]
        public List<ElementPost> Posts { get; set; }
    }
}
