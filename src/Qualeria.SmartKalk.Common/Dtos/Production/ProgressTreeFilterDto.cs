/*
 * Holds the filter for a progress tree. It covers free text, an incomplete-only switch, up to five
 * number levels, a chapter code, a milestone and a post tag. FromQuery builds the filter from
 * query values and uses HasFilter to return null when nothing is set. BuildDescription joins the
 * active parts into a short readable label.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class ProgressTreeFilterDto
{
    public string? SearchText { get; set; }
    public bool ShowOnlyIncomplete { get; set; }

    // Number range filter (multi-level)
    public string? Level1Number { get; set; }
    public string? Level2Number { get; set; }
    public string? Level3Number { get; set; }
    public string? Level4Number { get; set; }
    public string? Level5Number { get; set; }

    // Metadata filters
    public string? ChapterCode { get; set; }
    public Guid? MilestoneId { get; set; }
    public Guid? PostTagId { get; set; }

    /// <summary>
    /// A filter counts as set when any string is non-empty or any id has a value, so a
    /// whitespace-only string still counts.
    /// </summary>
    public bool HasFilter =>
        !string.IsNullOrEmpty(SearchText)
        || ShowOnlyIncomplete
        || !string.IsNullOrEmpty(Level1Number)
        || !string.IsNullOrEmpty(Level2Number)
        || !string.IsNullOrEmpty(Level3Number)
        || !string.IsNullOrEmpty(Level4Number)
        || !string.IsNullOrEmpty(Level5Number)
        || !string.IsNullOrEmpty(ChapterCode)
        || MilestoneId.HasValue
        || PostTagId.HasValue;

    public static ProgressTreeFilterDto? FromQuery(
        string? searchText, bool showOnlyIncomplete,
        string? level1Number, string? level2Number, string? level3Number,
        Guid milestoneId, string? chapterCode, Guid postTagId)
    {
        // Guid.Empty becomes null here, so an empty id does not make HasFilter true. FromQuery
        // takes no level 4 or level 5 values, so those stay null.
        var filter = new ProgressTreeFilterDto
        {
            SearchText = searchText,
            ShowOnlyIncomplete = showOnlyIncomplete,
            Level1Number = level1Number,
            Level2Number = level2Number,
            Level3Number = level3Number,
            MilestoneId = milestoneId != Guid.Empty ? milestoneId : null,
            ChapterCode = chapterCode,
            PostTagId = postTagId != Guid.Empty ? postTagId : null,
        };
        // Example: null text, false, null levels and two empty Guids give null rather than an
        // empty filter object.
        return filter.HasFilter ? filter : null;
    }

    public string BuildDescription()
    {
        var parts = new List<string>();
        if (!string.IsNullOrEmpty(Level1Number)) parts.Add($"L1: {Level1Number}");
        if (!string.IsNullOrEmpty(Level2Number)) parts.Add($"L2: {Level2Number}");
        if (!string.IsNullOrEmpty(Level3Number)) parts.Add($"L3: {Level3Number}");
        if (!string.IsNullOrEmpty(Level4Number)) parts.Add($"L4: {Level4Number}");
        if (!string.IsNullOrEmpty(Level5Number)) parts.Add($"L5: {Level5Number}");
        if (!string.IsNullOrEmpty(ChapterCode)) parts.Add($"Chapter: {ChapterCode}");
        if (MilestoneId.HasValue) parts.Add("Milestone filter");
        if (PostTagId.HasValue) parts.Add("Tag filter");
        if (!string.IsNullOrEmpty(SearchText)) parts.Add($"\"{SearchText}\"");
        if (ShowOnlyIncomplete) parts.Add("Incomplete only");
        // Example: Level1Number 2 with ShowOnlyIncomplete set gives L1: 2 | Incomplete only, and
        // with nothing set the result is an empty string.
        return parts.Count > 0 ? string.Join(" | ", parts) : string.Empty;
    }
}
