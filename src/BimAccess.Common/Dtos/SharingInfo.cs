namespace BimAccess.Common.Dtos;

/// <summary>
/// Key is handed to another party for RequestSharedAccessAsync.
/// </summary>
public class SharingInfo
{
    public string Key { get; set; } = null!;
}
