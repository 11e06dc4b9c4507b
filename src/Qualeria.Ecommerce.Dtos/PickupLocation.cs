/*
 * Holds a named pickup location with an optional GLN and postal address. It is marked obsolete, so
 * any use raises a compiler warning.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    [Obsolete("Currently unused")]
    public class PickupLocation
    {
        public string Name { get; set; } = null!;
        public string? Gln { get; set; }
        public string? StreetAddress { get; set; }
        public string? PostalCode { get; set; }
        public string? City { get; set; }
        public string? CountryCode { get; set; }
    }
}
