/*
 * Describes one row of an offer's item tree, with each item nesting its children in Items so that
 * the whole tree hangs off the top-level list. Cost, sales price and time consumption come in both
 * total and per-unit forms. Optional product, supplier and GTIN fields tie a row to a product.
 * Items has no initializer, so it is null until set.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOfferItem
{
    public Guid EdgeId { get; set; } // Id of the edge association to parent, for repositioning in tree
    public Guid ItemId { get; set; }
    public int LineNumber { get; set; }
    public string Number { get; set; }
    public string Name { get; set; }
    public double Quantity { get; set; }
    public string Unit { get; set; }
    public double Price { get; set; }
    public string Code { get; set; }
    public string Dimension { get; set; }
    public string ItemType { get; set; }
    public string ItemSubType { get; set; }

    public IEnumerable<LiteOfferItem> Items { get; set; }

    /// <summary>
    /// These quantity variants are nullable, so an unset value stays distinct from zero, unlike
    /// Quantity itself.
    /// </summary>
    public double? QuantityHbs { get; set; }
    public double? QuantityAmendment { get; set; }
    public double? QuantityDelta { get; set; }
    public string QuantityString { get; set; }
    public double? QuantityTariff { get; set; }
    public double FullCost { get; set; }
    public double UnitFullCost { get; set; } // elementets egenkostpris, Svensk översättning: Entreprenadkostnad
    public double Consumption { get; set; }
    public double SalesPrice { get; set; }
    public double UnitSalesPrice { get; set; }
    public double TimeConsumption { get; set; }
    public double UnitTimeConsumption { get; set; }
    public double Gwp { get; set; }
    public bool IsItOptional { get; set; }
    public bool IsConsumptionLocked { get; set; }
    public double Markup { get; set; }
    public double Discount { get; set; }
    public bool IsSalary { get; set; }

    public Guid? ProductId { get; set; }
    public Guid? ProductSupplierId { get; set; }
    public long? GtinNumber { get; set; }
    public string ProductType { get; set; }
}
