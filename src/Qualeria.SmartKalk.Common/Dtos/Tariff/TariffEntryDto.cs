/*
 * One tariff row: the four text fields start as empty strings rather than null, the three figures
 * are nullable, and IsHeader, IsTitle and IsInformation are plain flags.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Tariff;

public sealed class TariffEntryDto
{
    public string Code { get; set; } = string.Empty;

    public string DisplayCode { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Unit { get; set; } = string.Empty;

    public double? SingleDwellingHouse { get; set; }

    public double? Others { get; set; }

    public double? Cost { get; set; }

    public bool IsHeader { get; set; }

    public bool IsTitle { get; set; }

    public bool IsInformation { get; set; }
}
