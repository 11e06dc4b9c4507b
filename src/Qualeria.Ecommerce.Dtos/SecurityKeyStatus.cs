namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Unknown is 99, so new states can be added before it without changing its value.
    /// </summary>
    public enum SecurityKeyStatus
    {
        Active,
        PendingAuthorizaton,
        AuthorizationDenied,
        Revoked,
        Unknown = 99
    }

    /// <summary>
    /// Used to communicate whether a username has received approval from 
    /// a supplier to download customer-specific pricefiles
    /// </summary>
    public class SecurityKeyResponse
    {
        public bool IsValid { get; set; }
        /// <summary>
        /// Status is an int and corresponds to SecurityKeyStatus values.
        /// </summary>
        public int Status { get; set; }
        public string? SecurityKey { get; set; }
        public string? Message { get; set; }
    }
}
