/*
 * Carries the inputs for a new calculation in a project, along with optional default salary, VAT
 * and profit settings.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class NewCalculationParams
{
    public string Name { get; set; }
    public Guid ProjectId { get; set; }

    // Default settings
    public double? DefaultSalary { get; set; }
    /// <summary>
    /// Each default is nullable, so an unset value stays distinct from an explicit zero.
    /// </summary>
    public double? DefaultVAT { get; set; }
    public double? DefaultProfitSalary { get; set; }
    public double? DefaultProfitMaterial { get; set; }
    public double? DefaultProfitFasteningMaterials { get; set; }
    public double? DefaultProfitSubContractor { get; set; }
    public double? DefaultProfitSupportingMaterial { get; set; }
    public double? DefaultProfitMiscellaneous { get; set; }
    public double? DefaultProfitMachine { get; set; }
}
