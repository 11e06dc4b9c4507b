/*
 * Carries both bare LinkRowIds and full DocumentLinkDto entries, each starting as an empty list;
 * Extension defaults to an empty string, while FileSize and DocumentLink may be null.
 */
using Qualeria.SmartKalk.Common.Dtos.Document;

namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

/// <summary>
/// Lean document row for the client tree.
/// </summary>
public class TreeDocumentDto {
    public Guid FileId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string FileName { get; set; } = string.Empty;
    public string Extension { get; set; } = string.Empty;
    public long? FileSize { get; set; }
    public string? DocumentLink { get; set; }
    public List<Guid> LinkRowIds { get; set; } = new();
    public List<DocumentLinkDto> Links { get; set; } = new();
}
