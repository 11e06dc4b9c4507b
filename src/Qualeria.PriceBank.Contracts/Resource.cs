/*
 * Catalogue resource with three separate article number strings, a unit, type and group codes with
 * their names, a price and keywords. Price is a non-nullable decimal, so an unpriced resource
 * reads as 0.
 */
using System;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Resource
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string NobbNumber { get; set; }

        [DataMember]
        public string EfoNumber { get; set; }

        [DataMember]
        public string NrfNumber { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        /// <summary>
        /// UnitID is a string here while Element, ElementGroup and Post use a Guid? UnitID, so
        /// values need conversion when moved between them.
        /// </summary>
        [DataMember]
        public string UnitID { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NobbDescription { get; set; }

        [DataMember]
        public string ResourceTypeCode { get; set; }

        [DataMember]
        public string ResourceTypeName { get; set; }

        [DataMember]
        public string ResourceGroupCode { get; set; }

        [DataMember]
        public string ResourceGroupName { get; set; }

        [DataMember]
        public string Keywords { get; set; }
    }

}
