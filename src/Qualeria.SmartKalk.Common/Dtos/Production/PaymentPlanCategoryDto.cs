/*
 * Holds a named payment-plan category with a percentage and an amount; Name starts null until it
 * is set.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class PaymentPlanCategoryDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = null!;
    public decimal Percentage { get; set; }
    public decimal Amount { get; set; }
}
