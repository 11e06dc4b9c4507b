/*
 * Markup item that tags content with a unit category given by its Area string.
 */
namespace Qualeria.NS3420.Common.Dtos {
    public class MarkupUnitCategory : MarkupItem {
        string _area;

        public string Area {
            get { return _area; }
            set { _area = value; }
        }
    }
}
