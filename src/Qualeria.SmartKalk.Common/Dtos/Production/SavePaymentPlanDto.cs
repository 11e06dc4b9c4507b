/*
 * Carries a payment mode with an optional list of payments to save.
 */
using Qualeria.Production.Common.Dtos;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class SavePaymentPlanDto
{
    public PaymentMode Mode { get; set; }
    public List<SavePaymentItemDto>? Payments { get; set; }
}
