using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A detail under a heading; the column letters of its matrix code start at MatrixCodePartStart in Id.
    /// </summary>
    public class DetailHeading : ItemBase
    {
        string _headingId;
        List<MatrixColumn> _columns;
        List<Keyword> _keyWords;
        int _matrixCodePartStart;
        string _unit;
        string _unitRule;

        public string HeadingId
        {
            get { return _headingId; }
            set { _headingId = value; }
        }

        public List<MatrixColumn> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public List<Keyword> KeyWords
        {
            get { return _keyWords; }
            set { _keyWords = value; }
        }

        public int MatrixCodePartStart
        {
            get { return _matrixCodePartStart; }
            set { _matrixCodePartStart = value; }
        }

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public string UnitRule
        {
            get { return _unitRule; }
            set { _unitRule = value; }
        }
    }
}
