/*
 * Posts as full records, as records with resource lines, and as short search rows, plus the
 * resource line that links a post to a Resource. Post keeps a cost breakdown as non-nullable
 * decimals next to a nullable total Price. Unset breakdown figures therefore read as 0, while a
 * missing Price stays null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class Post
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NS3420Code { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public decimal? Price { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        [DataMember]
        public Guid? ChapterID { get; set; }

        [DataMember]
        public string ChapterCode { get; set; }

        [DataMember]
        public string ChapterName { get; set; }

        [DataMember]
        public Guid? NS3420ID { get; set; }

        /// <summary>
        /// WorkType and InOut are nullable, so a post need not carry either code.
        /// </summary>
        [DataMember]
        public WorkTypeCode? WorkType { get; set; }

        [DataMember]
        public InOutCode? InOut { get; set; }

        [DataMember]
        public decimal SelfCost { get; set; }

        [DataMember]
        public decimal SubContractorCost { get; set; }

        [DataMember]
        public decimal MachineCost { get; set; }

        [DataMember]
        public decimal MaterialCost { get; set; }

        [DataMember]
        public decimal HourPrice { get; set; }

        [DataMember]
        public decimal HourUsage { get; set; }

        [DataMember]
        public Guid? UnitID { get; set; }

        [DataMember]
        public Guid? MilestoneId { get; set; }

        [DataMember]
        public string MilestoneName { get; set; }

        [DataMember]
        public AdjustmentFactor AdjustmentFactor { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public List<DynamicPropertyConnection> DynamicProperties { get; set; }

        [DataMember]
        public string Keywords { get; set; }
    }

    /// <summary>
    /// Adds resource lines to a Post; ElementPost uses this type for its Post.
    /// </summary>
    [DataContract]
    public class PostWithResouces : Post
    {
        [DataMember]
        public List<PostResource> Resources { get; set; }
    }

    [DataContract]
    public class PostResource
    {
        /// <summary>
        /// Amount and AmountTariff are doubles while Price and UnitPrice are decimals, so combining
        /// a quantity with a money value needs an explicit conversion.
        /// </summary>
        [DataMember]
        public Double? Amount { get; set; }

        [DataMember]
        public Double? AmountTariff { get; set; }

        /// <summary>
        /// The nested Resource has its own non-nullable Price, kept apart from this line's nullable
        /// Price and UnitPrice.
        /// </summary>
        [DataMember]
        public Resource Resource { get; set; }

        [DataMember]
        public decimal? Price { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// Er ressursen en tariff? Tariffer viser til en ressurs (feks. NS3420) med annet forbruk i NS3457
        /// </summary>
        [DataMember]
        public bool IsTariff { get; set; }

        /// <summary>
        /// Ref. til riktig tariff (NS3420) i NS3457
        /// </summary>
        [DataMember]
        public Guid? ConnectedResourceId { get; set; }

        /// <summary>
        /// Beregnet tariff-mengde ved oppdatering av 3457. Settes for å vedlikeholde riktig forbruk for 3420
        /// Lagres ikke i database.
        /// </summary>
        [DataMember]
        public double? CalculatedTariffAmount { get; set; }

        /// <summary>
        /// Lager for hvorvidt mengden skal kunne Kalkuleres igjen i 3420. Dette er satt for Fellesressurser i NS3420, hvor forbruket rekalkuleres på grunnlag av tariffer
        /// </summary>
        [DataMember]
        public bool IsAmountLocked { get; set; }
    }

    [DataContract]
    public class PostSearchResult
    {
        [DataMember]
        public List<PostShort> SearchResult { get; set; }

        [DataMember]
        public int TotalResult { get; set; }
    }

    /// <summary>
    /// Flattened post for search lists. Unlike Post, it has no chapter, milestone, unit id, in/out
    /// code, adjustment factor or resources.
    /// </summary>
    [DataContract]
    public class PostShort
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NS3420Code { get; set; }

        [DataMember]
        public string UnitName { get; set; }

        [DataMember]
        public decimal? Price { get; set; }

        /// <summary>
        /// Nullable here though Post.SelfCost is not, so copying a PostShort into a Post needs a
        /// value chosen for null.
        /// </summary>
        [DataMember]
        public decimal? SelfCost { get; set; }

        [DataMember]
        public decimal SubContractorCost { get; set; }

        [DataMember]
        public decimal MachineCost { get; set; }

        [DataMember]
        public decimal MaterialCost { get; set; }

        [DataMember]
        public decimal HourPrice { get; set; }

        [DataMember]
        public decimal HourUsage { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        [DataMember]
        public WorkTypeCode? WorkType { get; set; }

        [DataMember]
        public string Keywords { get; set; }
    }
}
