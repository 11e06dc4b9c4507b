namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Represents a customer or end-user of a supplier
    /// </summary>
    public class CustomerDTO
    {
        /// <summary>
        /// CustomerName and CustomerNo are declared non-null but have no default. They must be set
        /// before DisplayName is read.
        /// </summary>
        public string CustomerName { get; set; } = null!;
        /// <summary>
        /// This is in some systems a number, in others a code or an account id 
        /// </summary>
        public string CustomerNo { get; set; } = null!;
        public string? OrgNo { get; set; }
        public AddressDTO? Address { get; set; }

        /// <summary>
        /// Built as "number - name", for example "1001 - Acme".
        /// </summary>
        public string DisplayName => $"{CustomerNo} - {CustomerName}";
    }

    /// <summary>
    /// Binds one customer number to the security key used for that customer with a partner.
    /// </summary>
    public class CustomerKey
    {
        public string CustomerNo { get; set; } = null!;
        public string? SecurityKey { get; set; }
    }
}
