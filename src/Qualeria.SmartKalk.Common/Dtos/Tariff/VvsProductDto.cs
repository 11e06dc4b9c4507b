/*
 * Describes a product with its tarifs and supplier offers, spread over three sealed classes. Every
 * string starts empty and both lists start as empty arrays, so a new product never has null
 * collections.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Tariff;

public sealed class VvsProductDto
{
    public string ItemNo { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Unit { get; set; } = string.Empty;

    /// <summary>
    /// IReadOnlyList has no Add, so the whole list must be replaced to change it.
    /// </summary>
    public IReadOnlyList<VvsTarifDto> Tarifs { get; set; } = Array.Empty<VvsTarifDto>();

    public IReadOnlyList<VvsSupplierProductDto> Suppliers { get; set; } = Array.Empty<VvsSupplierProductDto>();
}

public sealed class VvsTarifDto
{
    public string No { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string AccordCode { get; set; } = string.Empty;

    public bool IsSelected { get; set; }

    public double? Minutes { get; set; }

    public double? Money { get; set; }
}

public sealed class VvsSupplierProductDto
{
    public string SupplierName { get; set; } = string.Empty;

    public string SupplierGln { get; set; } = string.Empty;

    public double? CostPrice { get; set; }
}
