/*
 * Summarises an offer as a flat item list, together with its sum, VAT and total.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOfferSimple
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }

    public List<LiteOfferSimpleItem> Items { get; set; }

    public double Sum { get; set; }
    public double Vat { get; set; }
    public double Total { get; set; }
}
