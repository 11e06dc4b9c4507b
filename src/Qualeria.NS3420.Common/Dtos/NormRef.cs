/*
 * Holds a reference entry identified by BookId and Id, with a code, a name and a Uri. The Uri is
 * kept as a plain string and is never parsed, and no setter raises a change notification.
 */
using System;

namespace Qualeria.NS3420.Common.Dtos {
    public class NormRef : NotifyObject
    {
        string _bookId;
        string _id;
        string _code;
        string _name;
        string _uri;

        public string BookId
        {
            get { return _bookId; }
            set { _bookId = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Uri
        {
            get { return _uri; }
            set { _uri = value; }
        }
    }
}
