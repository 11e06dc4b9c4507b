/*
 * Carries the bytes of a fetched price file and of its discount file, a status and any exception
 * raised.
 */
using System;

namespace Qualeria.Ecommerce.Dtos
{
    public enum PriceFileStatus
    {
        Ok,
        Error,
        NotFound,
    }

    public class PriceFileResult
    {
        public byte[] Bytes { get; set; } = null!;
        public byte[] DiscountBytes { get; set; }
        /// <summary>
        /// Ok is the first member and so has value 0, which means a new PriceFileResult reports Ok
        /// until Status is set.
        /// </summary>
        public PriceFileStatus Status { get; set; }
        public Exception? Error { get; set; }
        /// <summary>
        /// This is used for filename-sync
        /// </summary>
        public string? FullName { get; set; }
    }
}
