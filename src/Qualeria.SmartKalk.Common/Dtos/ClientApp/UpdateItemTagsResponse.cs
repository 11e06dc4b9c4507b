/*
 * Follows the same three outcomes as SaveCalculationChangesResponse, but for a tag update:
 * Successful returns the new version and the selected tags, Failed returns a message, and
 * WithConflict returns a ConflictInfoDto. Only Successful sets Success to true, and on the other
 * two paths SelectedTags stays an empty list and NewVersion stays 0.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class UpdateItemTagsResponse {
    public bool Success { get; set; }
    public long NewVersion { get; set; }
    public List<SelectedTagDto> SelectedTags { get; set; } = new();
    public ConflictInfoDto? Conflict { get; set; }
    public string? ErrorMessage { get; set; }

    public static UpdateItemTagsResponse Successful(long newVersion, List<SelectedTagDto> selectedTags) {
        return new UpdateItemTagsResponse { Success = true, NewVersion = newVersion, SelectedTags = selectedTags };
    }

    public static UpdateItemTagsResponse Failed(string errorMessage) {
        return new UpdateItemTagsResponse { Success = false, ErrorMessage = errorMessage };
    }

    public static UpdateItemTagsResponse WithConflict(ConflictInfoDto conflict) {
        return new UpdateItemTagsResponse { Success = false, Conflict = conflict };
    }
}

public class SelectedTagDto {
    public Guid Id { get; set; }
    public Guid AssignedTagId { get; set; }
    public Guid ObjectId { get; set; }
}
