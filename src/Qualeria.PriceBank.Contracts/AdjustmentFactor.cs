/*
 * Serializable set of nine numeric factors with an identifier, a description and an optional
 * order. Element and Post both carry it as a nested AdjustmentFactor. Every property here is a
 * DataMember, so DataContractSerializer writes all of them.
 */
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class AdjustmentFactor
    {
        [DataMember]
        public System.Guid Id { get; set; }

        [DataMember]
        public double Factor1 { get; set; }

        [DataMember]
        public double Factor2 { get; set; }

        [DataMember]
        public double Factor3 { get; set; }

        [DataMember]
        public double Factor4 { get; set; }

        [DataMember]
        public double Factor5 { get; set; }

        [DataMember]
        public double Factor6 { get; set; }

        [DataMember]
        public double Factor7 { get; set; }

        [DataMember]
        public double Factor8 { get; set; }

        [DataMember]
        public double Factor9 { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a factor set with no order is told apart from one placed at position zero.
        /// </summary>
        [DataMember]
        public int? Order { get; set; }
    }
}
