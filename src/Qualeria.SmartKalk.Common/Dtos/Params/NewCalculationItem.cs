/*
 * Describes one item to create in a calculation. Type takes a char code, and the nullable ParentId
 * and product ids let an item have no parent or no product.
 */
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class NewCalculationItem
{
    public string Name { get; set; }
    public string Number { get; set; }
    public string Description { get; set; }
    public char Type { get; set; }
    public double Quantity { get; set; }
    public string Unit { get; set; }
    public double Price { get; set; }
    public double Amount { get; set; }
    public double Markup { get; set; }
    public Guid? ParentId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductSupplierId { get; set; }
}
