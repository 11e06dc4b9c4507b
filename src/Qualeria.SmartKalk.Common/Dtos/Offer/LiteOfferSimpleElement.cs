/*
 * Extends a simple item with an element type and a nested collection of post items.
 */
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Offer;

public class LiteOfferSimpleElement : LiteOfferSimpleItem
{
    public string ElementType { get; set; }

    public ICollection<LiteOfferSimpleItem> Posts { get; set; }
}
