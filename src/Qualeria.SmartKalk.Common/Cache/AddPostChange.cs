using Qualeria.SmartKalk.Common.Dtos.ClientApp;
using System;

namespace Qualeria.SmartKalk.Common.Cache;

/// <summary>
/// PostNumberingRule defaults to Default, so ChapterCode matters only when PriceBank is chosen.
/// </summary>
public class AddPostChange : AddCalculationItemChange
{
    public Guid PostId { get; set; }
    // NS3420 sub-item type (group code / composite code). Optional.
    public int? ItemSubType { get; set; }
    // NS3420 rounding rule. Optional.
    public int? RoundingValue { get; set; }
    // Post numbering rule used when generating the new post number.
    public PostNumberingRule PostNumberingRule { get; set; } = PostNumberingRule.Default;
    // NS3420 chapter code (e.g. "100") used with PriceBank numbering.
    public string ChapterCode { get; set; }
}
