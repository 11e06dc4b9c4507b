using System;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// IsReady tells whether processing of the uploaded file has finished.
    /// </summary>
    public class RevisionDto
    {
        public Guid Id { get; set; }
        public Guid ModelId { get; set; }
        public string Name { get; set; } = null!;
        public string FileName { get; set; } = null!;
        public string BlobUrl { get; set; } = null!;
        public bool IsReady { get; set; }
        public DateTimeOffset CreatedDate { get; set; }
        public string? CreatedBy { get; set; }
    }
}
