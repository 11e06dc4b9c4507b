/*
 * Immutable positional record for one entry of AiStartKalkResult.SelectedElements; Quantity is a
 * nullable double, so an element may come without an amount.
 */
namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public record AiSelectedElement(
    string QualeriaElementGroupId,
    string QualeriaElementId,
    string Name,
    double? Quantity,
    string Unit,
    string ItemType);
