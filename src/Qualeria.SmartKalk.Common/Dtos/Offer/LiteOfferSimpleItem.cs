/*
 * Holds one flat offer line with per-unit price and cost. LiteOfferSimpleElement derives from it,
 * and the nullable product ids let a line carry no product link.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOfferSimpleItem
{
    public Guid Id { get; set; }
    public int LineNumber { get; set; }
    public string Number { get; set; }
    public string Description { get; set; }
    public double Quantity { get; set; }
    public string Unit { get; set; }
    public double UnitSalesPrice { get; set; }
    public double UnitFullCost { get; set; }
    public double Discount { get; set; }
    public bool IsSalary { get; set; }

    public Guid? ProductId { get; set; }
    public Guid? ProductSupplierId { get; set; }
}
