/*
 * Describes one matrix column, located by table, heading, detail, section and column number, with
 * its heading text, matrix name and markup for comments and formatted heading. Clone returns a
 * shallow copy. Equals and GetHashCode identify a column by Guid when it has one. Otherwise they
 * use a composite of BookId, HeadingId, Id, DetailId, SectionId or SectionNumber, ColumnNumber and
 * MatrixName, so the hash stays consistent with equality when columns are used as set or
 * dictionary keys.
 */
using System;

namespace Qualeria.NS3420.Common.Dtos {
    public class MatrixColumn : ItemBase, ICloneable
    {
        string _tableId;
        int _detailId;
        string _headingId;
        string _sectionId;
        int _sectionNumber;
        int _colNumber;
        string _colHeading;
        string _matrixName;
        Markup _comments;
        Markup _formattedHeading;

        public string TableId
        {
            get { return _tableId; }
            set { _tableId = value; }
        }

        public int DetailId
        {
            get { return _detailId; }
            set { _detailId = value; }
        }

        public string HeadingId
        {
            get { return _headingId; }
            set { _headingId = value; }
        }

        public string SectionId
        {
            get { return _sectionId; }
            set { _sectionId = value; }
        }

        public int SectionNumber
        {
            get { return _sectionNumber; }
            set { _sectionNumber = value; }
        }

        public int ColumnNumber
        {
            get { return _colNumber; }
            set { _colNumber = value; }
        }

        public string ColumnHeading
        {
            get { return _colHeading; }
            set { _colHeading = value; }
        }

        public string MatrixName {
            get { return _matrixName; }
            set { _matrixName = value; }
        }

        /// <summary>
        /// DisplayHeading is the plain ColumnHeading; FormattedHeading is not used here.
        /// </summary>
        public string DisplayHeading
        {
            get { return ColumnHeading; }
        }

        public Markup Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        public Markup FormattedHeading
        {
            get { return _formattedHeading; }
            set { _formattedHeading = value; }
        }

        public object Clone()
        {
            // MemberwiseClone copies references, so the clone shares its Comments and
            // FormattedHeading Markup objects with the original.
            MatrixColumn col = MemberwiseClone() as MatrixColumn;
            col.Comments = Comments;
            return col;
        }

        public override bool Equals(object obj)
        {
            var other = obj as MatrixColumn;
            if (other == null)
            {
                return false;
            }
            // When this column has a Guid, only the Guids are compared, even if the other column's
            // Guid is empty: Guid "a" against a null Guid gives false.
            if (!String.IsNullOrEmpty(Guid))
            {
                return Guid.Equals(other.Guid);
            }
            // BookId, HeadingId and Id must be non-null on this instance because Equals is called
            // on them. If this column's SectionId is set, the SectionIds are compared; otherwise
            // the SectionNumbers are.
            if (BookId.Equals(other.BookId) && HeadingId.Equals(other.HeadingId) && Id.Equals(other.Id) && DetailId.Equals(other.DetailId) && (SectionId != null ? SectionId.Equals(other.SectionId) : SectionNumber.Equals(other.SectionNumber))) {
                if (!ColumnNumber.Equals(other.ColumnNumber))
                {
                    return false;
                }
                // The static string.Equals treats two null MatrixNames as equal.
                if (string.Equals(MatrixName, other.MatrixName))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// As an example of the composite key, BookId "B", HeadingId "H", Id "1", DetailId 2, a
        /// null SectionId, SectionNumber 3, ColumnNumber 4 and a null MatrixName hash the string
        /// "B_H_1_2_3_4_".
        /// </summary>
        public override int GetHashCode()
        {
            if (!String.IsNullOrEmpty(Guid))
            {
                return Guid.GetHashCode();
            }
            // SectionId goes into the hash when present, otherwise SectionNumber, as in Equals.
            return $"{ BookId }_{ HeadingId }_{ Id }_{ DetailId }_{ SectionId ?? SectionNumber.ToString() }_{ ColumnNumber }_{ MatrixName }".GetHashCode();
        }
    }
}
