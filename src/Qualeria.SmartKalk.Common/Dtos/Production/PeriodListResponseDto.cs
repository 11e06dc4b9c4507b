using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

/// <summary>
/// Response containing list of periods and summary
/// </summary>
public class PeriodListResponseDto
{
	/// <summary>
	/// Starts empty; the totals sit beside the list, not inside it.
	/// </summary>
	public List<PeriodDto> Periods { get; set; } = [];
	public decimal TotalProduced { get; set; }
	public decimal TotalHoldback { get; set; }
	public decimal TotalInvoiced { get; set; }
}
