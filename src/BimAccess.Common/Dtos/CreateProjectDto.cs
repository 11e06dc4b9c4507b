namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// ExternalId can later be used with GetProjectByExternalIdAsync.
    /// </summary>
    public class CreateProjectDto
    {
        public string Name { get; set; } = null!;
        public string? ExternalId { get; set; }
    }
}
