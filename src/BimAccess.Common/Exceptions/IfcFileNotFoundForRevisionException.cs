using System;

namespace BimAccess.Common.Exceptions;

/// <summary>
/// Carries the project, model and file name so callers can report which upload is missing without
/// parsing the message.
/// </summary>
public class IfcFileNotFoundForRevisionException : Exception
{
    public Guid BimProjectId { get; }
    public Guid BimModelId { get; }
    public string FileName { get; } = null!;

    public IfcFileNotFoundForRevisionException(Guid bimProjectId, Guid bimModelId, string fileName)
        : base($"IFC file '{fileName}' not found for project {bimProjectId}, model {bimModelId}.")
    {
        BimProjectId = bimProjectId;
        BimModelId = bimModelId;
        FileName = fileName;
    }
}
