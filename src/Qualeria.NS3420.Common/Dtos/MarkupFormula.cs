/*
 * Markup item for a formula that carries both a PNG image as raw bytes and a MathML string, each
 * set independently.
 */
namespace Qualeria.NS3420.Common.Dtos {
    public class MarkupFormula : MarkupItem {
        byte[] _formulaPng;
        string _mathMl;

        public byte[] FormulaPng {
            get { return _formulaPng; }
            set { _formulaPng = value; }
        }

        public string MathMl {
            get { return _mathMl; }
            set { _mathMl = value; }
        }
    }
}
