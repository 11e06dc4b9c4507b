/*
 * Describes a supplier partner. IPartner lists capability flags, identity and requirement
 * switches; PartnerDTO implements it and adds identifiers, an auth mechanism, URLs, price-file
 * settings and a status; ApiMode enumerates API modes. Code typed as IPartner sees only the
 * interface members, so CanFetchIncomingInvoices and CanSendInvoices are reachable only through
 * PartnerDTO.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    public interface IPartner
    {
        bool CanCheckInventoryStatus { get; set; }
        bool CanCreateProject { get; set; }
        bool CanFetchPriceFile { get; set; }
        bool CanFetchPriceForOneArticle { get; set; }
        bool CanFetchPricesForProject { get; set; }
        bool CanListProjects { get; set; }
        bool CanReceiveEDIOrder { get; set; }
        bool CanSendEDIOrderConfirmation { get; set; }
        bool CanSendEDIPackingSlip { get; set; }
        bool CanFetchCustomerInformation { get; set; }
        bool CanListWarehouses { get; set; }
        string Gln { get; set; }
        string Name { get; set; }
        bool RequireCustomerNo { get; set; }
        bool RequireWarehouseForOrders { get; set; }
        bool UseQualeriaSecurityKey { get; set; }
    }

    /// <summary>
    /// Members have implicit values starting at 0, so Unknown is the default, and inserting a
    /// member renumbers every member after it.
    /// </summary>
    public enum ApiMode
    {
        Unknown,
        Gausdal,
        Nexstep,
        Byggern,
        Maxbo,
        FtpDirect,
        iEDI,
        Optimera
    }
/// <summary>
/// This DTO is used to show partners in the ExpeFlowing, in order for the ExpeSalg agent
/// to be able to easily know which partners can do what compared to each other
/// </summary>
    public class PartnerDTO : IPartner
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = null!;
        public string? OrgNo { get; set; }
        public string? Business { get; set; }
        public string Gln { get; set; } = null!;
        public string AuthMechanism { get; set; } = null!;

        public bool CanFetchPriceFile { get; set; }
        public bool CanListProjects { get; set; }
        public bool CanCreateProject { get; set; }
        public bool CanReceiveEDIOrder { get; set; }
        public bool CanSendEDIOrderConfirmation { get; set; }
        public bool CanSendEDIPackingSlip { get; set; }
        public bool CanFetchPricesForProject { get; set; }
        public bool CanFetchPriceForOneArticle { get; set; }
        public bool CanCheckInventoryStatus { get; set; }
        public bool CanFetchIncomingInvoices { get; set; }
        public bool CanFetchCustomerInformation { get; set; }
        public bool CanListWarehouses { get; set; }
        public bool CanSendInvoices { get; set; }
        public bool RequireCustomerNo { get; set; }
        public bool RequireWarehouseForOrders { get; set; }
        public bool UseQualeriaSecurityKey { get; set; }
        /// <summary>
        /// PriceFileSettings is a plain string; its content is not checked or parsed here.
        /// </summary>
        public string? PriceFileSettings { get; set; }
        public string? LogoUrl { get; set; }
        public string? ApiBaseUrl { get; set; }
        /// <summary>
        /// Held as a string rather than the ApiMode enum, so any text is accepted and getting an
        /// enum value needs a parse.
        /// </summary>
        public string? ApiMode { get; set; }
        public string Status { get; set; } = null!;
    }
}
