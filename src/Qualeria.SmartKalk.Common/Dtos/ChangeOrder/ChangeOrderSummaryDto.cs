/*
 * Holds three decimal totals for change orders (accepted, invoiced and paid), all defaulting to 0.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ChangeOrder;

public class ChangeOrderSummaryDto
{
    public decimal TotalAcceptedAmount { get; set; }

    public decimal TotalInvoicedAmount { get; set; }

    public decimal TotalPaidAmount { get; set; }
}
