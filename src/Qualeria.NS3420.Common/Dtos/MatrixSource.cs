using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// The selections a book offers for one matrix column.
    /// </summary>
    public class MatrixSource
    {
        MatrixColumn _column;
        Markup _comments;
        List<MatrixSelectionBase> _selections;

        public MatrixColumn Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public Markup Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        public List<MatrixSelectionBase> Selections
        {
            get { return _selections; }
            set { _selections = value; }
        }
    }
}
