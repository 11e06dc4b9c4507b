/*
 * Holds an imported offer calculation as a nested tree. The calculation lists elements, each
 * element lists posts and resources, and each post lists its own resources. Every list starts as
 * an empty collection, so a freshly built object can be walked without null checks.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LegacyOfferCalculationImportDto
{
    public string? Name { get; set; }
    public List<LegacyElementImportDto> Elements { get; set; } = [];
}

public class LegacyElementImportDto
{
    public string? Name { get; set; }
    public string? Unit { get; set; }
    public string? Number { get; set; }
    public string? Code { get; set; }
    public double Amount { get; set; }
    public double UnitSelfCost { get; set; }
    public double UnitPrice { get; set; }
    public List<LegacyPostImportDto> Posts { get; set; } = [];
    /// <summary>
    /// Resources appear both here and inside each post, so code that visits every resource has to
    /// read both lists.
    /// </summary>
    public List<LegacyResourceImportDto> Resources { get; set; } = [];
}

public class LegacyPostImportDto
{
    public string? Name { get; set; }
    public string? Unit { get; set; }
    public string? Number { get; set; }
    public string? Code { get; set; }
    public double Amount { get; set; }
    public double UnitSelfCost { get; set; }
    public double UnitPrice { get; set; }
    public List<LegacyResourceImportDto> Resources { get; set; } = [];
}

public class LegacyResourceImportDto
{
    public string? Name { get; set; }
    public string? Unit { get; set; }
    public string? Number { get; set; }
    public string? Type { get; set; }
    public double Consumption { get; set; }
    public double UnitSelfCost { get; set; }
    public double UnitPrice { get; set; }
}
