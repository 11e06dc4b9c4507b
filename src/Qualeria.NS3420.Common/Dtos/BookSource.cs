using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// Root of each book file, deserialized by property name; the Sources.xml entry fills BookId, Guid,
    /// BookName, QualeriaVersion, Path and EmbeddedAppendices before the file is read.
    /// </summary>
    public class BookSource
    {
        string _bookId;
        string _guid;
        string _bookName;
        int _qualeriaVersion;
        string _path;
        bool _isInitialized;
        List<EmbeddedAppendix> _embeddedAppendices;
        List<Heading> _children;
        List<ManualEntry> _sectionEntries;
        List<Definition> _definitions;
        List<DetailHeading> _detailHeadings;
        List<Section> _completeManual;
        List<Section> _bookManual;
        List<LiteratureEntry> _literature;
        List<MatrixSource> _matrices;
        List<NormRef> _normRefs;

        public string BookId
        {
            get { return _bookId; }
            set { _bookId = value; }
        }

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string BookName
        {
            get { return _bookName; }
            set { _bookName = value; }
        }

        public int QualeriaVersion
        {
            get { return _qualeriaVersion; }
            set { _qualeriaVersion = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public bool IsInitialized
        {
            get { return _isInitialized; }
            set { _isInitialized = value; }
        }

        public List<EmbeddedAppendix> EmbeddedAppendices
        {
            get { return _embeddedAppendices; }
            set { _embeddedAppendices = value; }
        }

        public List<Heading> Children
        {
            get { return _children; }
            set { _children = value; }
        }

        public List<ManualEntry> SectionEntries
        {
            get { return _sectionEntries; }
            set { _sectionEntries = value; }
        }

        public List<Definition> Definitions
        {
            get { return _definitions; }
            set { _definitions = value; }
        }

        public List<DetailHeading> DetailHeadings
        {
            get { return _detailHeadings; }
            set { _detailHeadings = value; }
        }

        public List<Section> CompleteManual
        {
            get { return _completeManual; }
            set { _completeManual = value; }
        }

        public List<Section> BookManual
        {
            get { return _bookManual; }
            set { _bookManual = value; }
        }

        public List<LiteratureEntry> Literature
        {
            get { return _literature; }
            set { _literature = value; }
        }

        public List<MatrixSource> Matrices
        {
            get { return _matrices; }
            set { _matrices = value; }
        }

        public List<NormRef> NormRefs
        {
            get { return _normRefs; }
            set { _normRefs = value; }
        }

        /// <summary>
        /// Copies every member of the other source into this one, so references to this instance
        /// see the loaded content.
        /// </summary>
        public void SetFromSource(BookSource other)
        {
            BookId = other.BookId;
            Guid = other.Guid;
            BookName = other.BookName;
            QualeriaVersion = other.QualeriaVersion;
            Path = other.Path;
            IsInitialized = other.IsInitialized;
            EmbeddedAppendices = other.EmbeddedAppendices;
            Children = other.Children;
            SectionEntries = other.SectionEntries;
            Definitions = other.Definitions;
            DetailHeadings = other.DetailHeadings;
            CompleteManual = other.CompleteManual;
            BookManual = other.BookManual;
            Literature = other.Literature;
            Matrices = other.Matrices;
            NormRefs = other.NormRefs;
        }
    }
}
