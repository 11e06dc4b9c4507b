using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Qualeria.Calculation.Common.Interfaces;

namespace Qualeria.Calculation.Common.Fast.DTOs
{
    /// <summary>
    /// An item of the graph. Only OutEdges are stored; InEdges are rebuilt from them after loading.
    /// </summary>
    public class FastItem : ICalculationItem
    {
        public FastItem()
        {
            InEdges = new List<FastEdge>();
            OutEdges = new List<FastEdge>();
        }

        public Guid ID { get; set; }

        public char Type { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The item's own cost per unit, besides what its children cost.
        /// </summary>
        public double UnitCost { get; set; }

        /// <summary>
        /// Markup in percent on the item's own cost.
        /// </summary>
        public double Profit { get; set; }

        public ICalculationSettings CalculationSettings { get; set; }

        [JsonIgnore]
        public List<FastEdge> InEdges { get; set; }

        public List<FastEdge> OutEdges { get; set; }

        public List<FastDocument> Documents { get; set; }

        public List<FastDocumentLink> DocumentLinks { get; set; }

        [JsonIgnore]
        public IEnumerable<FastEdge> OrderedOutEdges => OutEdges.OrderBy(e => e.SortOrder);

        /// <summary>
        /// Own cost plus the full cost of every child edge.
        /// </summary>
        [JsonIgnore]
        public double UnitFullCost => UnitCost + OutEdges.Sum(e => e.FullCost);

        /// <summary>
        /// Own cost with its markup plus the sales price of every child edge.
        /// </summary>
        [JsonIgnore]
        public double UnitSalesPrice => UnitCost * (1 + Profit / 100) + OutEdges.Sum(e => e.SalesPrice);

        IEnumerable<ICalculationEdge> ICalculationItem.InEdges => InEdges;

        IEnumerable<ICalculationEdge> ICalculationItem.OutEdges => OutEdges;

        IEnumerable<ICalculationEdge> ICalculationItem.OrderedOutEdges => OrderedOutEdges;
    }
}
