/*
 * Holds a postal address as four optional strings; any of them may be null, so check each before
 * use.
 */
namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Abstraction over real-life addressess
    /// </summary>
    public class AddressDTO
    {
        public string? StreetAddress { get; set; }
        public string? ZipCode { get; set; }
        public string? City { get; set; }
        public string? CountryCode { get; set; }
    }
}
