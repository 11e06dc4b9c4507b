/*
 * Carries one offer, its calculation summary and the top-level items of its item tree, tagged with
 * a transaction id.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOffer
{
    public Guid TransactionId { get; set; }

    public Guid Id { get; set; }
    public Guid ProjectId { get; set; }
    public string Name { get; set; }

    public LiteCalculationSummary CalculationSummary { get; set; }

    public IEnumerable<LiteOfferItem> Items { get; set; }
}
