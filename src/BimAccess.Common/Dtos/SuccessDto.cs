namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Base result shape; Message usually explains a false Success.
    /// </summary>
    public class SuccessDto
    {
        public bool Success { get; set; }
        public string? Message { get; set; }
    }

    public class DataResult<TData> : SuccessDto
        where TData : class
    {
        public TData? Data { get; set; }
    }
}
