/*
 * Markup item that carries a Figure, set without change notification.
 */
namespace Qualeria.NS3420.Common.Dtos {
    public class MarkupFigure : MarkupItem {
        Figure _figure;

        public Figure Figure {
            get { return _figure; }
            set { _figure = value; }
        }
    }
}
