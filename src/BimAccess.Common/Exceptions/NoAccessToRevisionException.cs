using System;

namespace BimAccess.Common.Exceptions;

/// <summary>
/// Raised with all three identifiers so callers can tell which revision was refused.
/// </summary>
public class NoAccessToRevisionException : Exception
{
    public Guid ProjectId { get; }
    public Guid ModelId { get; }
    public Guid RevisionId { get; }

    public NoAccessToRevisionException(Guid projectId, Guid modelId, Guid revisionId)
        : base($"No access to revision {revisionId} (project {projectId}, model {modelId}).")
    {
        ProjectId = projectId;
        ModelId = modelId;
        RevisionId = revisionId;
    }
}
