/*
 * Carries items to add to an existing offer, identified by company and offer id, within one
 * transaction.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOfferAddItemsParams
{
    public Guid TransactionId { get; set; }
    public Guid CompanyId { get; set; }
    public Guid OfferId { get; set; }
    public string Name { get; set; }

    public List<LiteOfferSimpleItem> Items { get; set; }
}
