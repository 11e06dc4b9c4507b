/*
 * Groups SuggestedElement rows under one building type through BuildingTypeId; Elements starts as
 * an empty list, so readers need no null check unless a caller assigns null.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public class SuggestedElementType {
    public Guid Id { get; set; }
    public Guid BuildingTypeId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public IList<SuggestedElement> Elements { get; set; } = new List<SuggestedElement>();
}
