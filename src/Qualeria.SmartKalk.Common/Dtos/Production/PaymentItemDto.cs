/*
 * Holds one entry of a payment plan: its number, an optional heading and milestone, and a planned
 * date. PercentageToInvoice is nullable, but AmountToInvoice always holds a value.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class PaymentItemDto
{
    public Guid Id { get; set; }
    public Guid? PeriodId { get; set; }
    public int Number { get; set; }
    public string? Heading { get; set; }
    public string? Milestone { get; set; }
    public DateTime? PlannedDate { get; set; }
    public decimal? PercentageToInvoice { get; set; }
    public decimal AmountToInvoice { get; set; }
    public bool IsEditable { get; set; }
}
