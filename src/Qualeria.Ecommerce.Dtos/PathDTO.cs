/*
 * Pairs an id and a URI with the date it expires.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    public class PathDTO
    {
        public Guid Id { get; set; }
        public Uri? Path { get; set; }
        public DateTime ExpirationDate { get; set; }
    }
}
