/*
 * Models an order as an Order header plus a list of OrderLine rows, bundled with the order's XML
 * text in ECommerceRoot. The header holds the company, delivery, supplier, pickup-point and
 * consignee parties as flat strings. Each line holds article identifiers, quantities, prices and
 * delivery state. OrderPricesResult enumerates outcome codes with fixed integer values.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Almost all the fields here are directly tied to the normalizedOrder-schema
    /// as defined by Qualeria.
    /// </summary>
    public class Order
    {        
        public Guid CompanyId { get; set; } = Guid.Empty;
        public string? CompanyName { get; set; }
        public string? CompanyStreet { get; set; }
        public string? CompanyCity { get; set; }
        public string? CompanyZipCode { get; set; }
        public string? CompanyCountryCode { get; set; }
        public string? CompanyGLN { get; set; }
        public string? CompanyVatRegistrationNumber { get; set; }
        public string? CompanyPartyIdentifier { get; set; }
        public string? PhoneNumber { get; set; }
        public string? OrderCurrency { get; set; }
        public string? OrderName { get; set; }
        public Guid Id { get; set; }
        public string? OrderNumber { get; set; }
        /// <summary>
        /// OrderDate, LastStatusChangeDate and RequestedDeliveryDate are non-nullable, so an unset
        /// value reads as DateTime.MinValue. DeliveredDate is nullable and stays null until
        /// assigned.
        /// </summary>
        public DateTime OrderDate { get; set; }
        public string? OrderType { get; set; }
        public string? DeliveryStatusCode { get; set; }
        public string? PackageLabel { get; set; }
        public string? VersionNumber { get; set; }
        public string? CustomerRemarks { get; set; }
        public string? CustomerReferenceNumber { get; set; }
        public string? ProjectName { get; set; }
        public string? ProjectNumber { get; set; }
        public string? TransportInformation { get; set; }
        public string? DeliveryPartyName { get; set; }
        public string? DeliveryStreet { get; set; }
        public string? DeliveryCity { get; set; }
        public string? DeliveryZipCode { get; set; }
        public string? DeliveryCountryCode { get; set; }
        public string? DeliveryGeographicPoint { get; set; }
        public string? DeliveryFunctionCode { get; set; }
        public string? DeliveryTermsOfDeliveryNeB { get; set; }
        public string? DeliveryShipperGLN { get; set; }
        public DateTime? DeliveredDate { get; set; }
        /// <summary>
        /// DeliveryType and Status are plain ints, so any integer is accepted here without
        /// checking.
        /// </summary>
        public int DeliveryType { get; set; }
        public string? UserName { get; set; }
        public string? UserEmail { get; set; }
        public string? SupplierGLN { get; set; }
        public string? SupplierPartyName { get; set; }
        public string? SupplierCity { get; set; }
        public string? SupplierStreet { get; set; }
        public string? SupplierCountryCode { get; set; }
        public string? SupplierZipCode { get; set; }
        public string? SupplierEmail { get; set; }
        public string? SupplierVatRegistrationNumber { get; set; }
        public int Status { get; set; }
        public DateTime LastStatusChangeDate { get; set; }
        public DateTime RequestedDeliveryDate { get; set; }
        public string? InternalComment { get; set; }
        public string? ExternalOrderNumber { get; set; }
        public string? SentFromSystem { get; set; }
        public string? PickupPointPartyIdentifer { get; set; }
        public string? PickupPointDisplayName { get; set; }
        public string? PickupPointStreetAddress { get; set; }
        public string? PickupPointZipCode { get; set; }
        public string? PickupPointCountry { get; set; }
        public string? ConsigneeName { get; set; }
        public string? ConsigneeStreet { get; set; }
        public string? ConsigneeCity { get; set; }
        public string? ConsigneeZipCode { get; set; }
        public string? ConsigneeCountryCode { get; set; }
        public string? ConsigneeGLN { get; set; }
        public string? ConsigneePartyIdentifier { get; set; }
    }

    /// <summary>
    /// OrderId and CompanyId are Guids of the same type as Order.Id and Order.CompanyId; nothing in
    /// these classes keeps them in step with a header.
    /// </summary>
    public class OrderLine
    {
        public Guid Id { get; set; }
        public Guid CompanyId { get; set; } = Guid.Empty;
        public Guid OrderId { get; set; }
        public int LineNumber { get; set; }
        public string? NobbNumber { get; set; }
        public string? FinfoNumber { get; set; }
        public string? EfoNumber { get; set; }
        public string? NrfNumber { get; set; }
        public string? StoreNumber { get; set; }
        public string? GtinNumber { get; set; }
        /// <summary>
        /// Quantities mix types: OrderedQuantity and DeliveryQuantity are double but
        /// DeliveredQuantity is decimal, so comparing them needs an explicit conversion. The prices
        /// are decimal.
        /// </summary>
        public double OrderedQuantity { get; set; }
        public string? ArticleDescription { get; set; }
        public decimal OrderedUnitPrice { get; set; }
        public string? Unit { get; set; }
        public double DeliveryQuantity { get; set; }
        public DateTime? DeliveredDate { get; set; }
        public int Status { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public decimal DeliveryUnitPrice { get; set; }
        /// <summary>
        /// Nullable, so a line with no replacement keeps null rather than a Guid value.
        /// </summary>
        public Guid? ReplacementId { get; set; }
        public decimal DeliveredQuantity { get; set; }
        public string? Comment { get; set; }
        public string? ProductInformation { get; set; }
        public string? DeliveryUnit { get; set; }
        public string? TagName { get; set; }
        /// <summary>
        /// Nullable here, unlike the non-nullable RequestedDeliveryDate on Order, so a line can
        /// leave this date unset.
        /// </summary>
        public DateTime? RequestedDeliveryDate { get; set; }
    }

    public class ECommerceRoot
    {
        /// <summary>
        /// Creates an empty Order and an empty line list, so callers can fill in fields and add
        /// lines without null checks. OrderXml is not set here and stays null until assigned.
        /// </summary>
        public ECommerceRoot()
        {
            Order = new Order();
            OrderLines = new List<OrderLine>();
        }

        public Order Order { get; set; }
        public List<OrderLine> OrderLines { get; set; }
        public string OrderXml { get; set; } = null!;
    }

    /// <summary>
    /// Error is 0, so an unset OrderPricesResult reads as Error. The explicit values keep each
    /// member's integer fixed even if members are reordered or inserted.
    /// </summary>
    public enum OrderPricesResult
    {
        Error = 0,
        NotAuthorized = 1,
        Success = 2,
        NoEdiAgreement = 3
    }
}
