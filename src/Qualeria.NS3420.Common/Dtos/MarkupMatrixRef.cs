/*
 * Markup item that refers to a matrix through a MarkupLink.
 */
namespace Qualeria.NS3420.Common.Dtos {
    public class MarkupMatrixRef : MarkupItem {
        MarkupLink _link;

        public MarkupLink Link {
            get { return _link; }
            set { _link = value; }
        }
    }
}
