using System;
using System.Collections.Generic;

namespace Qualeria.Calculation.Common.Interfaces
{
    /// <summary>
    /// An item of the calculation graph: the root, a group, an element, a post, a description or a
    /// resource, reached through edges.
    /// </summary>
    public interface ICalculationItem
    {
        Guid ID { get; }

        /// <summary>
        /// The kind code: 'C' root, 'G' group, 'E' element, 'P' post, 'D' description, 'R' resource.
        /// </summary>
        char Type { get; }

        ICalculationSettings CalculationSettings { get; }

        IEnumerable<ICalculationEdge> InEdges { get; }

        IEnumerable<ICalculationEdge> OutEdges { get; }

        /// <summary>
        /// OutEdges in display order.
        /// </summary>
        IEnumerable<ICalculationEdge> OrderedOutEdges { get; }
    }
}
