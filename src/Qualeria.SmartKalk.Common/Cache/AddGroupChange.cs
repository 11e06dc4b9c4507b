using Qualeria.Calculation.Common;
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class AddGroupChange : AddCalculationItemChange
{
    /// <summary>
    /// GroupId is the id the new group will have.
    /// </summary>
    public Guid GroupId { get; set; }
    // For NS3420: this is the NS3420 group code, e.g. 1200010000900
    public int? ItemSubType { get; set; }
}
