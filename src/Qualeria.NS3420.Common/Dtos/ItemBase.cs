namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// Common identity of book items: the item id, the book it belongs to, its Guid and its text.
    /// </summary>
    public class ItemBase : NotifyObject
    {
        string _id;
        string _bookId;
        string _guid;
        string _text;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}
