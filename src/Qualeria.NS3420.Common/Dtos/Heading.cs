using System.Collections.Generic;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A heading in a book; each child id is its parent id plus one more character.
    /// </summary>
    public class Heading : ItemBase
    {
        List<Heading> _children;

        public List<Heading> Children
        {
            get { return _children; }
            set { _children = value; }
        }
    }
}
