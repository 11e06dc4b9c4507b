/*
 * Serializable summary row for a resource, carrying its trade numbers (NOBB, EFO, NRF), dimension,
 * unit, price and keywords.
 */
using System;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class ResourceShort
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
        [DataMember]
        public string UnitName { get; set; }
        /// <summary>
        /// Non-nullable, unlike IPriceBankItem.Price, so a missing price arrives as 0.
        /// </summary>
        [DataMember]
        public decimal Price { get; set; }
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// Keywords are held as a single string, not a list.
        /// </summary>
        [DataMember]
        public string Keywords { get; set; }

    }
}
