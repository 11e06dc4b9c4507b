/*
 * Holds a payment plan's mode, contract sum and validity flag, with Payments initialised to an
 * empty list.
 */
using Qualeria.Production.Common.Dtos;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class PaymentPlanDto
{
    public PaymentMode Mode { get; set; }
    public decimal ContractSum { get; set; }
    public List<PaymentItemDto> Payments { get; set; } = new();
    public bool IsValid { get; set; }
}
