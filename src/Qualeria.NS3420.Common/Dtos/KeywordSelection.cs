/*
 * Holds a keyword and its text; setting Text raises a change notification, but setting Keyword
 * does not.
 */
namespace Qualeria.NS3420.Common.Dtos {
    public class KeywordSelection : NotifyObject
    {
        string _keyword;
        string _text;

        public string Keyword
        {
            get { return _keyword; }
            set { _keyword = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; SendPropertyChanged("Text"); }
        }
    }
}
