namespace Qualeria.SmartKalk.Common.Enums;

/// <summary>
/// What key objects directory are we accessing?
/// </summary>
public enum DocumentDirectoryType
{
    /// <summary>
    /// Keep in step with Commands.DocumentDirectoryType.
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
