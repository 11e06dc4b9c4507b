using System;

namespace Qualeria.Calculation.Common.Interfaces
{
    /// <summary>
    /// A use of an item in its parent, with the quantity it is used in.
    /// </summary>
    public interface ICalculationEdge
    {
        ICalculationItem Target { get; }

        Guid TargetID { get; }

        /// <summary>
        /// The change item this edge belongs to, or null when it is part of the original calculation.
        /// </summary>
        ICalculationItem ConnectedCalculationItem { get; }

        /// <summary>
        /// Quantity times the target's full unit cost.
        /// </summary>
        double FullCost { get; }

        /// <summary>
        /// Quantity times the target's unit sales price.
        /// </summary>
        double SalesPrice { get; }

        ICalculationSettings CalculationSettings { get; }
    }
}
