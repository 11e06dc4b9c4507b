/*
 * Quantities here are doubles and money values are decimals. The string members Element, Number
 * and Name start null until they are assigned. The item and its period are linked by ItemId and
 * PeriodId.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

/// <summary>
/// Represents a produced item in a period with invoicing details
/// </summary>
public class PeriodDetailDto
{
	public Guid Id { get; set; }
	public Guid ItemId { get; set; }
	public Guid PeriodId { get; set; }
	public string Element { get; set; } = null!;
	public string Number { get; set; } = null!;
	public string Name { get; set; } = null!;
	public double Quantity { get; set; }
	public double ProducedInPeriod { get; set; }
	public double ProducedTotal { get; set; }
	public decimal ProducedValue { get; set; }
	public decimal HoldbackSum { get; set; }
	public decimal Invoiced { get; set; }
	public int PeriodNumber { get; set; }
}
