namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

/// <summary>
/// Maps a source edge id to the id of its copy.
/// </summary>
public class IdMappingDto {
}
