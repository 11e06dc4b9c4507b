/*
 * Carries file contents as a string with its content type, using lowercase property names.
 */
namespace Qualeria.Ecommerce
{
    public class FileContentResult
    {
        public string? fileContents { get; set; }
        public string? contentType { get; set; }
    }
}
