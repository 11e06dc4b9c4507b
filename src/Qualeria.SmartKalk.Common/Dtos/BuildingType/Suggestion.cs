/*
 * Top-level suggestion holding a tree of element types and their elements, plus the Distance and
 * SimilarityPercentage scores, which both stay 0 until whoever builds the instance fills them.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.BuildingType;

public class Suggestion {
    public Guid Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public IList<SuggestedElementType> ElementTypes { get; set; } = new List<SuggestedElementType>();
    public double Distance { get; set; }
    public double SimilarityPercentage { get; set; }
}
