/*
 * Bundles the tag data a client loads at start: tag definitions, tag groups and assigned tags,
 * each as a list that starts empty.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class TagsBootstrapResponse {
    public List<TagDto> Tags { get; set; } = new();
    public List<TagGroupDto> TagGroups { get; set; } = new();
    public List<AssignedTagDto> AssignedTags { get; set; } = new();
}

public class TagDto {
    public Guid Id { get; set; }
    public string? Number { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// TargetType and the TagGroupType below are nullable integer codes that these classes pass
    /// through without interpreting.
    /// </summary>
    public int? TargetType { get; set; }
}

public class TagGroupDto {
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public int? TagGroupType { get; set; }
}

/// <summary>
/// Joins one TagId to one TagGroupId under its own Id.
/// </summary>
public class AssignedTagDto {
    public Guid Id { get; set; }
    public Guid TagId { get; set; }
    public Guid TagGroupId { get; set; }
}
