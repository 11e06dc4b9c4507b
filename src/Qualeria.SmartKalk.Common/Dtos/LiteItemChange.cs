using System;
using Qualeria.Calculation.Common;

namespace Qualeria.SmartKalk.Common.Dtos
{
    /// <summary>
    /// An edit aimed at one edge and its item, picked out by EdgeID and ItemID. Rate, Quantity and
    /// the bools always carry a value, while the nullable members can be left unset.
    /// </summary>
    public class LiteItemChange
    {
        public Guid EdgeID { get; set; }
        public Guid ItemID { get; set; }
        public string Name { get; set; }
        public double Rate { get; set; }
        public double Quantity { get; set; }
        public string Unit { get; set; }
        public string Code { get; set; }
        public string InternalComment { get; set; }
        public string ExternalComment { get; set; }
        public string Dimension { get; set; }
        public double? Markup { get; set; }
        public double? Discount { get; set; }
        public double? UnitCost { get; set; }
        public string Description { get; set; }
        public string UserDescriptionHtml { get; set; }
        public string DescriptionHtml { get; set; }
        public bool IsFinished { get; set; }
        public bool IsItOptional { get; set; }
        public double? Weight { get; set; }
        public long? GtinNumber { get; set; }

        /// <summary>
        /// Artikelnumret som kommer från externa databaser.
        /// Detta används sedan för att söka fram artikeln i olika databaser.
        /// </summary>
        public string ArticleNumber { get; set; }
        /// <summary>
        /// En kolumn till som berättar vart det externa artikelnumret kommer från.
        /// </summary>
        public ArticleNumberType?  ArticleNumberType { get; set; }
        /// <summary>
        /// Kind and ArticleNumberType are nullable here, though non-nullable on LiteItem.
        /// </summary>
        public ResourceKind? Kind { get; set; }
        public string ChangedAccountPlanPosition { get; set; }

        /// <summary>
        /// Intern achiv nummer. Manuellt skulle Code användas i mesta fall
        /// </summary>
        public string Number { get; set; }
        public Guid? MilestoneId { get; set; }
        public string TagsNames { get; set; }
    }
}
