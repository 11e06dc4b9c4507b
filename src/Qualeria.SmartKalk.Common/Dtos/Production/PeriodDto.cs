/*
 * Holds one period's start and end dates, produced, holdback, invoiced and accumulated amounts,
 * and payment amount. InvoiceStatus is optional text, and DisplayNumber is separate from the
 * numeric Number.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class PeriodDto
{
    public Guid Id { get; set; }
    public int Number { get; set; }
    public string DisplayNumber { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public decimal ProducedPrice { get; set; }
    public decimal HoldbackSum { get; set; }
    public decimal Invoiced { get; set; }
    public decimal Accumulated { get; set; }
    public decimal PaymentAmount { get; set; }
    public string? InvoiceStatus { get; set; }
}
