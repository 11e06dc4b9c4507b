/*
 * Models a packing slip and its article lines, with each article pointing back to an order and an
 * order line. PackingSlip owns a list of PackingSlipArticle entries. Both levels carry their own
 * DespatchAdviceNumber and OrderNumber, and nothing here keeps these copies in step.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Represents a packingslip as sent from the supplier to the Qualeria Middleware, 
    /// which is then sent to partners who can receive EDI packinglists.
    /// </summary>
    public class PackingSlip
    {
        public PackingSlip()
        {
            // Starts with an empty Articles list, so articles can be added right away.
            Articles = new List<PackingSlipArticle>();
        }

        public Guid Id { get; set; }
        public Guid OrderId { get; set; }
        public DateTime ProcessedDate { get; set; }
        public string? OrgNo { get; set; }
        public DateTime DownloadDate { get; set; }
        public string? DespatchAdviceNumber { get; set; }
        public string? OrderNumber { get; set; }
        public List<PackingSlipArticle> Articles { get; set; }
    }

    public class PackingSlipArticle
    {
        public PackingSlipArticle()
        {
            // Sets the same value a Guid field has by default, so a new article starts with no
            // order-line Guid assigned.
            ReferenceToOrderLineId = Guid.Empty;
        }

        public Guid Id { get; set; }
        public Guid OrderId { get; set; }
        public Guid PackageSlipId { get; set; }
        public string? DespatchAdviceNumber { get; set; }
        public string? SSCC { get; set; }
        public int LineNumber { get; set; }
        public string? GtinNumber { get; set; }
        public string? ArticleDescription { get; set; }
        public string? OrderedUnit { get; set; }
        public string? DespatchedUnit { get; set; }
        public string? NobbNumber { get; set; }
        public double OrderedQuantity { get; set; }
        public double DespatchedQuantity { get; set; }
        public string? OrderNumber { get; set; }
        /// <summary>
        /// ReferenceToOrderLine is an int and ReferenceToOrderLineId a Guid. They are separate
        /// fields, and either may be set without the other.
        /// </summary>
        public int ReferenceToOrderLine { get; set; }
        public Guid ReferenceToOrderLineId { get; set; }
        public bool Delivered { get; set; }
        public int ReportedProblemType { get; set; }
    }
}
