/*
 * Describes a matrix of a book: its name, book id, guid, first column heading and notes stored as
 * definition sections. Its setters raise no change notifications, although the class derives from
 * NotifyObject.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    public class Matrix : NotifyObject {
        string _col1Heading;
        string _name;
        string _bookId;
        string _guid;
        List<DefinitionSection> _notes;

        public string Col1Heading {
            get { return _col1Heading; }
            set { _col1Heading = value; }
        }

        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        public string BookId {
            get { return _bookId; }
            set { _bookId = value; }
        }

        public string Guid {
            get { return _guid; }
            set { _guid = value; }
        }

        public List<DefinitionSection> Notes {
            get { return _notes; }
            set { _notes = value; }
        }

        /// <summary>
        /// Notes starts as an empty list so callers can add to it straight away, but the setter can
        /// still replace it with null.
        /// </summary>
        public Matrix()
        {
            Notes = new List<DefinitionSection>();
        }

    }

}
