/*
 * Searches tasks through the searchTasks endpoint by free text, building part and account. Each
 * filter is added only when given, and paging is always sent. The request then runs through the
 * inherited Execute<T> with the caller's credential.
 */
using Qualeria.PriceBank.Contracts;
using System;

namespace Qualeria.PriceBank.Client
{
    public class TaskQueries : QueryBase
    {
        public TaskQueries(string pricebankUrl, string? tenant = null, int timeout = 10000) : base(pricebankUrl, tenant, timeout) { }

        public TaskSearchResult SearchTasks(string cred, string? searchText = null, Guid? buildingPart = null, Guid? account = null, int startIndex = 0, int amount = 20)
        {
            var request = new RestSharp.RestRequest("searchTasks");

            if (!String.IsNullOrWhiteSpace(searchText))
                request.AddParameter("searchText", searchText);
            
            // Only null skips these filters; a Guid.Empty value is still sent.
            if (buildingPart != null)
                request.AddParameter("buildingPart", buildingPart.Value);

            if (account != null)
                request.AddParameter("account", account.Value);

            request.AddParameter("startIndex", startIndex);
            request.AddParameter("pageSize", amount);

            return Execute<TaskSearchResult>(request, cred);
        }
    }
}
