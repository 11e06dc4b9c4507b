using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Qualeria.NS3420.Common.Dtos {
    /// <summary>
    /// A book of the edition, with its heading tree and manual entries; IsInitialized is set once its
    /// content is loaded.
    /// </summary>
    public class Book : Heading
    {
        int _level;
        bool _isInitialized;
        ObservableCollection<ManualEntry> _sectionEntries;

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public bool IsInitialized
        {
            get { return _isInitialized; }
            set { _isInitialized = value; }
        }

        public ObservableCollection<ManualEntry> SectionEntries
        {
            get { return _sectionEntries; }
            set { _sectionEntries = value; }
        }

        /// <summary>
        /// Takes the source's heading tree as the book's children.
        /// </summary>
        public void SetChildren(List<Heading> children)
        {
            Children = children;
        }
    }
}
