using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A keyword of a detail heading, with the answer choices the book gives for it. ExplanationSectionId
    /// is a section Guid, or "documentGuid/sectionGuid" for a section in another book.
    /// </summary>
    public class Keyword
    {
        string _text;
        string _explanationSectionId;
        List<string> _choices;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public string ExplanationSectionId
        {
            get { return _explanationSectionId; }
            set { _explanationSectionId = value; }
        }

        public List<string> Choices
        {
            get { return _choices; }
            set { _choices = value; }
        }
    }
}
