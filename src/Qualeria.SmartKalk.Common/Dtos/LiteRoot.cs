/*
 * Top node of a calculation's edge tree; unlike LiteItem, its ID is a string rather than a Guid.
 */
using System.Collections.Generic;
using Qualeria.Calculation.Common;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteRoot
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public string ItemType { get; set; }
        public IEnumerable<LiteEdge> OutEdges { get; set; }
    }
}
