using System;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// CreatedBy may be absent, so it is nullable while Name is expected.
    /// </summary>
    public class ModelDto
    {
        public Guid Id { get; set; }
        public Guid ProjectId { get; set; }
        public string Name { get; set; } = null!;
        public DateTimeOffset CreatedDate { get; set; }
        public string? CreatedBy { get; set; }
    }
}
