/*
 * Plain settable data for one resource line, with no logic of its own; OriginId and
 * OriginIsPriceBank record where the entry came from and whether that source is a price bank.
 */
namespace Qualeria.Calculation.IO.Common.NS3459
{
    using System;

    public class ResourceItem
    {
        public System.Guid ID {get; set;}
        public int Kind { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Quantity { get; set; }
        public double Rate { get; set; }
        public string Number { get; set; }
        public System.Guid OriginId { get; set; }
        public bool OriginIsPriceBank { get; set; }
    }
}
