/*
 * Describes a queued change that creates a post and a resource together. The parameterless
 * constructor leaves every property at its default value. The second constructor fills the fields
 * from a NewCalculationItem and the account that was chosen.
 */
using Qualeria.Calculation.Common;
using Qualeria.SmartKalk.Common.Dtos.Params;
using System;

namespace Qualeria.SmartKalk.Common.Cache;

public class AddPostAndResourceChange : CachedChange
{
    public AddPostAndResourceChange() { }

    /// <summary>
    /// When the caller passes no kind, the kind is Material.
    /// </summary>
    public AddPostAndResourceChange(NewCalculationItem itemParams, string selectedAccount, ResourceKind kind = ResourceKind.Material)
    {
        // Both ids are generated here, so each instance built this way names a new post and a new
        // resource.
        PostId = Guid.NewGuid();
        ResourceId = Guid.NewGuid();

        Name = itemParams.Name;
        Unit = itemParams.Unit;
        ArticleNumber = itemParams.Number;
        // Rate takes the item's Price. Description, CustomIdentifier and the product ids stay
        // unset.
        Rate = itemParams.Price;
        Quantity = itemParams.Quantity;
        ResourceKind = kind;
        Markup = itemParams.Markup;
        Account = selectedAccount;
    }

    public Guid PostId { get; set; }
    public Guid ResourceId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Unit { get; set; }
    public string ArticleNumber { get; set; }
    public string CustomIdentifier { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductSupplierId { get; set; }
    public double Rate { get; set; }
    public double Quantity { get; set; }
    public double Markup { get; set; }
    public ResourceKind ResourceKind { get; set; }
}
