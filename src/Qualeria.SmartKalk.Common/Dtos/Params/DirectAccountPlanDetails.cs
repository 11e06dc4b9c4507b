/*
 * Carries a calculation id with the name, number, level and parent selector of an account plan
 * entry.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class DirectAccountPlanDetails
{
    public Guid CalculationId { get; set; }

    public string Name { get; set; }
    public string Number { get; set; }
    public int Level { get; set; }
    public string ParentSelector { get; set; }
}
