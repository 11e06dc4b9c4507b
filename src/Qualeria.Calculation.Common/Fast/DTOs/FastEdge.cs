using System;
using Newtonsoft.Json;
using Qualeria.Calculation.Common.Interfaces;

namespace Qualeria.Calculation.Common.Fast.DTOs
{
    public class FastEdge : ICalculationEdge
    {
        public FastItem Target { get; set; }

        [JsonIgnore]
        public Guid TargetID => Target.ID;

        public double Quantity { get; set; }

        /// <summary>
        /// Position among the parent's edges; OrderedOutEdges sorts by it.
        /// </summary>
        public int SortOrder { get; set; }

        public FastItem ConnectedCalculationItem { get; set; }

        public ICalculationSettings CalculationSettings { get; set; }

        [JsonIgnore]
        public double FullCost => Quantity * Target.UnitFullCost;

        [JsonIgnore]
        public double SalesPrice => Quantity * Target.UnitSalesPrice;

        ICalculationItem ICalculationEdge.Target => Target;

        ICalculationItem ICalculationEdge.ConnectedCalculationItem => ConnectedCalculationItem;
    }
}
