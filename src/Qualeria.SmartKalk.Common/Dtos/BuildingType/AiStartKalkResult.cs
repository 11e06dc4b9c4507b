/*
 * Immutable record pairing the chosen template's id and name with the array of AiSelectedElement
 * entries picked for it.
 */
namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public record AiStartKalkResult(Guid SelectedTemplateId, string SelectedTemplateName, AiSelectedElement[] SelectedElements);
