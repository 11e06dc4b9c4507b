/*
 * Queries the price bank's checklist resources by building RestSharp requests and passing each
 * one, with the caller's credential, to the inherited Execute.
 */
using Qualeria.PriceBank.Contracts;
using RestSharp;
using System;

namespace Qualeria.PriceBank.Client
{
    public class CheckListQueries : QueryBase
    {
        public CheckListQueries(string pricebankUrl, string tenant = null, int timeout = 10000)
            : base(pricebankUrl, tenant, timeout)
        {

        }

        /// <summary>
        /// The name argument is sent under the query key searchText and is left out when it is null
        /// or whitespace, as is mainGroup. The paging numbers are turned into strings and always
        /// sent, so startIndex 40 with amount 20 becomes "40" and "20".
        /// </summary>
        public CheckListSearchResult SearchCheckLists(string cred, string name = null, string mainGroup = null, int startIndex = 0, int amount = 20)
        {

            var q = new RestRequest("CheckListItems");
            if (!string.IsNullOrWhiteSpace(name))
            {
                q.AddParameter("searchText", name, true);
            }
            if (!string.IsNullOrWhiteSpace(mainGroup))
            {
                q.AddParameter("mainGroup", mainGroup, true);
            }
            q.AddParameter("startIndex", startIndex.ToString(), true);
            q.AddParameter("pageSize", amount.ToString(), true);
            return Execute<CheckListSearchResult>(q, cred);
        }

        public ElementCheckListItems GetElementCheckList(string cred, Guid id)
        {

            var q = new RestRequest("ElementCheckList/{id}");
            q.AddUrlSegment("id", id.ToString());
            return Execute<ElementCheckListItems>(q, cred);

        }

    }
}
