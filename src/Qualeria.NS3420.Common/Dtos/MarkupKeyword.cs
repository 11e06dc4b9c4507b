/*
 * Markup item for a keyword that points to its target through a MarkupLink.
 */
namespace Qualeria.NS3420.Common.Dtos {
    public class MarkupKeyword : MarkupItem
    {
        MarkupLink _link;

        public MarkupLink Link
        {
            get { return _link; }
            set { _link = value; }
        }
    }
}
