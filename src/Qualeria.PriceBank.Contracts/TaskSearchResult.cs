/*
 * Serializable result of a task search, holding a list of tasks and a separate integer total.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class TaskSearchResult
    {
        [DataMember]
        public List<Task> SearchResult { get; set; }

        [DataMember]
        public int TotalResult { get; set; }
    }
}
