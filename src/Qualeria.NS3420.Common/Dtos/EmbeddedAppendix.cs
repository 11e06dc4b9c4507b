using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// An appendix carried inside a book file, with its own sections and markup.
    /// </summary>
    public class EmbeddedAppendix : Appendix
    {
        string _title;
        string _guid;
        string _heading;
        List<Section> _sections;
        ManualEntryType _type;
        List<Markup> _markups;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Heading
        {
            get { return _heading; }
            set { _heading = value; }
        }

        public List<Section> Sections
        {
            get { return _sections; }
            set { _sections = value; }
        }

        public ManualEntryType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public List<Markup> Markups
        {
            get { return _markups; }
            set { _markups = value; }
        }
    }
}
