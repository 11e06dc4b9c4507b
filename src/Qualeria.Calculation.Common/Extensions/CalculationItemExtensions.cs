using Qualeria.Calculation.Common.Interfaces;

namespace Qualeria.Calculation.Common.Extensions
{
    /// <summary>
    /// Kind and change-order tests on calculation items and edges.
    /// </summary>
    public static class CalculationItemExtensions
    {
        public static bool IsGroup(this ICalculationItem item) => item.Type == 'G';

        public static bool IsElement(this ICalculationItem item) => item.Type == 'E';

        /// <summary>
        /// A change order is a group marked as a change.
        /// </summary>
        public static bool IsChange(this ICalculationItem item) => item is IGroup group && group.IsChange;

        public static bool IsTargetChange(this ICalculationEdge edge) => edge.Target.IsChange();

        /// <summary>
        /// The edge was added by a change order.
        /// </summary>
        public static bool IsConnectedToChange(this ICalculationEdge edge) => edge.ConnectedCalculationItem?.IsChange() == true;

        public static bool IsConnectedToAcceptedChange(this ICalculationEdge edge) =>
            edge.IsConnectedToChange() && ((IGroup)edge.ConnectedCalculationItem).IsAcceptedChange;

        public static bool IsConnectedToRejectedButDoneChange(this ICalculationEdge edge) =>
            edge.IsConnectedToChange() && ((IGroup)edge.ConnectedCalculationItem).IsRejectedButDoneChange;
    }
}
