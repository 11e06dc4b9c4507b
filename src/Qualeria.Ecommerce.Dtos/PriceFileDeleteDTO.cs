/*
 * Names a price file to delete for a customer, optionally scoped to a project number.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class PriceFileDeleteDTO
    {
        public CustomerDTO Customer { get; set; } = null!;
        public string? ProjectNumber { get; set; }
        public string FileName { get; set; } = null!;
    }
}
