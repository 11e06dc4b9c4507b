/*
 * Created is set in UTC by CachedCalculation, and the modified fields stay null until they are
 * assigned.
 */
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class CalculationInfo
{
    public DateTime Created { get; set; }
    public DateTime? Modified { get; set; }
    public Guid? ModifiedById { get; set; }
}
