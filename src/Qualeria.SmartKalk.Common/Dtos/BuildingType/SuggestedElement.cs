/*
 * Mutable element row inside a SuggestedElementType, linked back by ElementTypeId; group id,
 * element id and name default to empty strings, while Unit and ItemType start as null.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public class SuggestedElement {
    public Guid Id { get; set; }
    public Guid ElementTypeId { get; set; }
    public string QualeriaElementGroupId { get; set; } = string.Empty;
    public string QualeriaElementId { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Unlike AiSelectedElement, Quantity here is a non-nullable decimal, so an element without an
    /// amount reads as 0.
    /// </summary>
    public decimal Quantity { get; set; }
    public string Unit { get; set; }
    public string ItemType { get; set; }
}
