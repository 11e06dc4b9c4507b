/*
 * Checklist entries and their links to posts, resources and tags; ElementCheckListItems groups
 * those links under one Element. Only CheckListSearchResult has DataContract. The other classes
 * lack it, so DataContractSerializer writes every public read-write property they have.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    public class CheckListItem
    {
        public Guid Id { get; set; }

        public string CheckListItemName { get; set; }

        public string MainGroup { get; set; }

        public string SecondaryGroup { get; set; }

        public Guid ItemTypeId { get; set; }

        public string ItemTypeName { get; set; }

    }

    /// <summary>
    /// Adds the ids and names of the tag, post and resource a checklist entry is connected to, each
    /// id paired with its own name string.
    /// </summary>
    public class CheckListConnectionItem : CheckListItem
    {
        public Guid TagId { get; set; }

        public Guid PostId { get; set; }

        public Guid ResourceId { get; set; }

        public string PostName { get; set; }

        public string ResourceName { get; set; }

        public string TagName { get; set; }
    }

    public class ElementCheckListItems
    {
        public Element Element { get; set; }

        public List<CheckListConnectionItem> CheckListItems { get; set; }
    }

    [DataContract]
    public class CheckListSearchResult
    {
        [DataMember]
        public List<CheckListItem> SearchResult { get; set; }

        [DataMember]
        public int TotalResult { get; set; }
    }
}
