/*
 * Both fields are nullable, so one request can change the name, the sharing flag, or both.
 */
namespace Qualeria.SmartKalk.Common.Dtos.ClientApp;

public class UpdateTemplateRequest {
    public string? Name { get; set; }
    public bool? IsShared { get; set; }
}
