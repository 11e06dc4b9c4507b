namespace Qualeria.SmartKalk.Common.Commands;

/// <summary>
/// What key objects directory are we editing?
/// </summary>
public enum DocumentDirectoryType
{
    /// <summary>
    /// Same members as Enums.DocumentDirectoryType; keep the two in the same order if values are
    /// cast between them.
    /// </summary>
    RootDocumentRegister,
    RootSystemTemplate,
    RootUserTemplate,
    RootUserAndSystemTemplate,
    RootDocumentAndUserTemplate,
    ChildDirectory,
    AttachmentsDirectory,
    ConsortiumTemplate,
}
