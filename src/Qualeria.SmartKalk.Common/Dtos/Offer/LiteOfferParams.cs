/*
 * Carries the inputs for creating an offer for a company: a name, an hourly rate, markup
 * percentages and VAT.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOfferParams
{
    public Guid CompanyId { get; set; }

    public string Name { get; set; }

    public double HourlyRate { get; set; }
    public double HourlyRateMarkupPercent { get; set; }
    public double MaterialRateMarkupPercent { get; set; }
    public double VAT { get; set; }
}
