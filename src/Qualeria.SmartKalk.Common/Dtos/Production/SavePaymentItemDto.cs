/*
 * Describes one payment to save. Id, date and percentage may be null, but the invoice amount
 * always has a value.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class SavePaymentItemDto
{
    public Guid? Id { get; set; }
    public int Number { get; set; }
    public string? Heading { get; set; }
    public string? Milestone { get; set; }
    public DateTime? PlannedDate { get; set; }
    public decimal? PercentageToInvoice { get; set; }
    public decimal AmountToInvoice { get; set; }
}
