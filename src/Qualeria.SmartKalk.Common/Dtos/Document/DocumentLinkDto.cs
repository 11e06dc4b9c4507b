namespace Qualeria.SmartKalk.Common.Dtos.Document;

/// <summary>
/// A link from a tree document to another document.
/// </summary>
public class DocumentLinkDto {
}
