/*
 * Plain tenant record with a name and a date; it has no DataContract attributes.
 */
using System;

namespace Qualeria.PriceBank.Contracts
{
    public class Tenant
    {
        public string Name { get; set; }

        public DateTime Date { get; set; }
    }
}
