/*
 * Wraps a result with optional errors. HasErrors is false when Errors is null or empty, and Result
 * may still be set when errors exist.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class GenericResult<T>
    {
        public T? Result { get; set; }
        public string[]? Errors { get; set; }
        public bool HasErrors => Errors?.Length > 0;
    }
}
