/*
 * Carries a full offer save: the offer's name and flat item list within a transaction, plus a
 * ClearCache flag.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOfferSaveParams
{
    public Guid TransactionId { get; set; }
    public Guid CompanyId { get; set; }
    public Guid OfferId { get; set; }
    public string Name { get; set; }
    public List<LiteOfferSimpleItem> Items { get; set; }

    public bool ClearCache { get; set; }
}
