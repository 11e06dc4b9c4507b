using System;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// ExternalId links a project to an identifier kept elsewhere and may be null.
    /// </summary>
    public class ProjectDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = null!;
        public DateTimeOffset CreatedDate { get; set; }
        public string? CreatedBy { get; set; }
        public string? ExternalId { get; set; }
    }
}
