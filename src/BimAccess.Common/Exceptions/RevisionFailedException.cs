using System;

namespace BimAccess.Common.Exceptions;

/// <summary>
/// Status keeps the raw status text from the service, which may not parse into a JobState.
/// </summary>
public class RevisionFailedException : Exception
{
    public string Status { get; }
    public Guid RevisionId { get; }

    public RevisionFailedException(string message, string status, Guid revisionId)
        : base(message)
    {
        Status = status;
        RevisionId = revisionId;
    }
}
