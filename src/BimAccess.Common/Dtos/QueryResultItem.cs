using System.Collections.Generic;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Results may be null even when Success is true; check both.
    /// </summary>
    public class QueryResult
    {
        public bool Success { get; set; }
        public string? Message { get; set; }
        public List<QueryResultItem>? Results { get; set; }
    }

    /// <summary>
    /// PropertySets is null when property sets were not requested or returned.
    /// </summary>
    public class QueryResultItem
    {
        public ProductDto Product { get; set; } = null!;
        public List<BimPropertySet>? PropertySets { get; set; }

    }

    /// <summary>
    /// Properties are flattened to string pairs, so typed values are already text.
    /// </summary>
    public class BimPropertySet
    {
        public string Name { get; set; } = null!;
        public IEnumerable<BimPropertyPair> Properties { get; set; } = null!;
    }

    public class BimPropertyPair
    {
        public string Key { get; set; } = null!;
        public string Value { get; set; } = null!;
    }
}
