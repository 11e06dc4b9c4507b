/*
 * Serializable result of a resource search, holding a list of short entries and a separate integer
 * total.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class ResourceSearchResult
    {

        [DataMember]
        public List<ResourceShort> SearchResult { get; set; }

        /// <summary>
        /// A separate int member, not computed from SearchResult.Count.
        /// </summary>
        [DataMember]
        public int TotalResult { get; set; }

    }

}
