/*
 * Places one post, with its resources, inside an element, along with an amount as a double, an
 * optional order and nullable decimal prices.
 */
using System;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class ElementPost
    {
        [DataMember]
        public int? Order { get; set; }

        [DataMember]
        public Double? Amount { get; set; }

        [DataMember]
        public PostWithResouces Post { get; set; }

        [DataMember]
        public decimal? Price { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }
    }
}
