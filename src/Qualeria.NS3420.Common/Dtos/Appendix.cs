namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// An appendix of the edition; FileName is set only for appendices listed on the server.
    /// </summary>
    public class Appendix
    {
        string _code;
        string _index;
        string _fileName;

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }
}
