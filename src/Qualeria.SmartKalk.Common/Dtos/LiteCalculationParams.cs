/*
 * Holds a company id, an hourly rate and two markup percents; the decimal HourlyRate needs a cast
 * before it can be combined with the double percents.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculationParams
    {
        public Guid CompanyId { get; set; }
        public decimal HourlyRate { get; set; }
        public double HourlyRateMarkupPercent { get; set; }
        public double MaterialRateMarkupPercent { get; set; }
    }
}
