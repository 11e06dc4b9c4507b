/*
 * Describes where a file is fetched from: host URL, encryption, credentials and a file pattern,
 * all held as optional strings.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class DownloadLocation
    {
        public string? Hosturl { get; set; }
        public string? Encryption { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }
        public string? Filepattern { get; set; }
    }
}
