using System;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Identifiers are strings here, not Guids, except ExternalId.
    /// </summary>
    public class ConvertBimSyncProject
    {
        public string? ProjectId { get; set; }
        public string RevisionId { get; set; } = null!;
        public string ModelId { get; set; } = null!;
        public Guid ExternalId { get; set; }
        public string? ProjectName { get; set; }
        public string? RevisionName { get; set; }
        public string? ModelName { get; set; }
    }
}
