/*
 * Defines the download modes for price files and the request and response shapes. A request names
 * a customer, warehouse, project and credentials, all optional.
 */
namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Explicit values keep each mode's integer fixed; Raw is 0 and so is the default.
    /// </summary>
    public enum PricefileDowloadMode
    {
        Raw = 0,
        Zip = 1,
        Json = 2,
    }
    
    public class PriceFileRequest
    {
        public string? ProjectNumber { get; set; }
        public CustomerDTO? Customer { get; set; }
        public WareHouseDTO? Warehouse { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }
    }

    public class PriceFileResponse
    {
        public bool Success { get; set; }
    }
}
