/*
 * Records an edit to one calculation item, identified by Id, as pairs of old and new values. There
 * is one CachedPropertyChange per editable property, so a single change can carry any subset of
 * edits. Properties that are never assigned stay null.
 */
using Qualeria.Calculation.Common;
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class ModifyItemChange : CachedChange
{
    public Guid Id { get; set; }
    public CachedPropertyChange<string> Name { get; set; }
    public CachedPropertyChange<string> Number { get; set; }
    public CachedPropertyChange<string> Unit { get; set; }
    /// <summary>
    /// Rate holds a non-nullable double, whereas Markup, Discount and Weight allow null as their
    /// old and new values.
    /// </summary>
    public CachedPropertyChange<double> Rate { get; set; }
    public CachedPropertyChange<string> Code { get; set; }
    public CachedPropertyChange<string> Dimension { get; set; }
    public CachedPropertyChange<double?> Markup { get; set; }
    public CachedPropertyChange<double?> Discount { get; set; }
    public CachedPropertyChange<string> Description { get; set; }
    public CachedPropertyChange<string> UserDescription { get; set; }
    public CachedPropertyChange<string> UserDescriptionHtml { get; set; }
    public CachedPropertyChange<string> DescriptionHtml { get; set; }
    public CachedPropertyChange<string> InternalComment { get; set; }
    public CachedPropertyChange<string> ExternalComment { get; set; }
    public CachedPropertyChange<bool> IsFinished { get; set; }
    public CachedPropertyChange<string> ArticleNumber { get; set; }
    /// <summary>
    /// GtinNumber is kept as a nullable long, unlike ArticleNumber, which is a string.
    /// </summary>
    public CachedPropertyChange<long?> GtinNumber { get; set; }
    public CachedPropertyChange<double?> Weight { get; set; }
    public CachedPropertyChange<ResourceKind> Kind { get; set; }
    public CachedPropertyChange<ArticleNumberType> ArticleNumberType { get; set; }
    public CachedPropertyChange<bool> IsExpired { get; set; }
    /// <summary>
    /// MilestoneId and MilestoneName are tracked separately, each with its own old and new value.
    /// </summary>
    public CachedPropertyChange<Guid?> MilestoneId { get; set; }
    public CachedPropertyChange<string> MilestoneName { get; set; }
    public CachedPropertyChange<string> TagsNames { get; set; }
}
