/*
 * Returns a fetched price file as raw bytes with a file name, as parsed product and discount
 * items, or both, with a success flag.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class PriceFileContentDTO
    {
        public bool Success { get; set; }
        public byte[]? Content { get; set; }
        public PriceFileItemListDTO? PriceFileItems { get; set; }
        public string? Filename { get; set; }
    }
}
