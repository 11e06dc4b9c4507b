/*
 * Defines the abstract section of a book and its three concrete kinds, Spec, Req and Part. A
 * section carries its level, heading id, number, content id, reference text, LastRevised and
 * ValidFrom integers, and lists of figures, matrices and markup lines. The MessagePack union
 * attributes let a Section value be serialized with a tag and read back as the same concrete kind.
 */
using MessagePack;
using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// The tags 0, 1 and 2 are stored in serialized data; renumbering them or reusing a tag would
    /// make existing files deserialize as the wrong kind.
    /// </summary>
    [Union(0, typeof(Spec))]
    [Union(1, typeof(Req))]
    [Union(2, typeof(Part))]
    public abstract class Section : ItemBase
    {
        int _level;
        string _headingId;
        int _number;
        int _contentId;
        string _reference;
        int _lastRevised;
        int _validFrom;
        List<Figure> _figures;
        List<Matrix> _matrices;
        List<Markup> _lines;


        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public string HeadingId
        {
            get { return _headingId; }
            set { _headingId = value; }
        }

        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public int ContentId
        {
            get { return _contentId; }
            set { _contentId = value; }
        }

        public string Reference
        {
            get { return _reference; }
            set { _reference = value; }
        }

        public int LastRevised
        {
            get { return _lastRevised; }
            set { _lastRevised = value; }
        }

        public int ValidFrom
        {
            get { return _validFrom; }
            set { _validFrom = value; }
        }

        public List<Figure> Figures
        {
            get { return _figures; }
            set { _figures = value; }
        }

        public List<Matrix> Matrices
        {
            get { return _matrices; }
            set { _matrices = value; }
        }

        public List<Markup> Lines
        {
            get { return _lines; }
            set { _lines = value; }
        }
        
        /// <summary>
        /// All three lists start empty, so a new section can be filled without null checks; the
        /// setters can still replace a list with null.
        /// </summary>
        public Section()
        {
            Figures = new List<Figure>();
            Matrices = new List<Matrix>();
            Lines = new List<Markup>();
        }
    }

    /// <summary>
    /// The three subclasses add no members of their own; they differ only by type and union tag.
    /// </summary>
    public class Spec : Section {}
    public class Req : Section {}
    public class Part : Section {}
}
