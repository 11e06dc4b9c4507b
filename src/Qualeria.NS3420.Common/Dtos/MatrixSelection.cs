/*
 * Models the values chosen in a matrix. The abstract base holds the section (by id or number), the
 * row and the chosen value. Its two subclasses form a MessagePack union, so a MatrixSelectionBase
 * value is written with a tag and read back as the right subclass. The hierarchical kind adds a
 * reference to a sub-book entry, an override code, text placed before and after, and a list of
 * parts. Each part names its own sub-book entry, guid and text, and derives a code when none is
 * set.
 */
using MessagePack;
using System;
using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// Union keys are written into the serialized data, so keys 0 and 1 must keep pointing to the
    /// same types for existing files to read back.
    /// </summary>
    [Union(0, typeof(MatrixSelection))]
    [Union(1, typeof(HierarchicalMatrixSelection))]
    public abstract class MatrixSelectionBase : ItemBase
    {
        string _sectionId;
        int _sectionNumber;
        int _row;
        string _value;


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

        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    /// <summary>
    /// Adds no members; only its union tag sets it apart from the hierarchical kind.
    /// </summary>
    public class MatrixSelection : MatrixSelectionBase {}

    public class HierarchicalMatrixSelection : MatrixSelectionBase {
        string _subBookId;
        string _subHeadingId;
        string _subId;
        string _overrideCode;
        string _subPreText;
        string _subPostText;
        List<HierarchicalSelectionPart> _parts;

        public string SubBookId
        {
            get { return _subBookId; }
            set { _subBookId = value; }
        }

        public string SubHeadingId
        {
            get { return _subHeadingId; }
            set { _subHeadingId = value; }
        }

        public string SubId
        {
            get { return _subId; }
            set { _subId = value; }
        }

        public string OverrideCode
        {
            get { return _overrideCode; }
            set { _overrideCode = value; }
        }

        public string SubPreText
        {
            get { return _subPreText; }
            set { _subPreText = value; }
        }

        public string SubPostText
        {
            get { return _subPostText; }
            set { _subPostText = value; }
        }

        public List<HierarchicalSelectionPart> Parts
        {
            get { return _parts; }
            set { _parts = value; }
        }

        /// <summary>
        /// Parts starts empty so callers can append without a null check.
        /// </summary>
        public HierarchicalMatrixSelection() {
            Parts = new List<HierarchicalSelectionPart>();
        }
    }

    public class HierarchicalSelectionPart {
        string _subBookId;
        string _subHeadingId;
        string _subId;
        string _code;
        string _guid;
        string _text;

        public string SubBookId
        {
            get { return _subBookId; }
            set { _subBookId = value; }
        }

        public string SubHeadingId
        {
            get { return _subHeadingId; }
            set { _subHeadingId = value; }
        }

        public string SubId
        {
            get { return _subId; }
            set { _subId = value; }
        }

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// When no code is set, the code is built by concatenation: SubBookId "X", SubHeadingId "Y"
        /// and SubId "Z" give "XYZ", and null parts count as empty strings.
        /// </summary>
        public string Code
        {
            get 
            { 
                if (string.IsNullOrEmpty(_code))
                {
                    return SubBookId + SubHeadingId + SubId;
                }
                return _code;
            }
            set { _code = value; }
        }

        /// <summary>
        /// Text "Steel" with Code "XYZ" gives "Steel {XYZ}"; a null Text gives " {XYZ}".
        /// </summary>
        public string DisplayText
        {
            get { return Text + " {" + Code + "}"; }
            
        }
    }
}
