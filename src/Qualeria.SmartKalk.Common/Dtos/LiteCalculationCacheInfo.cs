/*
 * Pairs a calculation id with a transaction id and a lock flag.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculationCacheInfo
    {
        public Guid CalculationId { get; set; }
        public Guid TransactionId { get; set; }
        public bool IsLocked { get; set; }
    }
}
