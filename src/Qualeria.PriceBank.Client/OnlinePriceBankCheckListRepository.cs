/*
 * Wraps remote check-list queries behind IPriceBankCheckListRepository. Each call builds a fresh
 * CheckListQueries from the current ConnectionInfo, Tenant and Timeout and runs one query. Any
 * failure the query object recorded is thrown as an exception instead of a result being returned.
 */
using Qualeria.PriceBank.Contracts;
using System;

namespace Qualeria.PriceBank.Client
{
    public class OnlinePriceBankCheckListRepository : IPriceBankCheckListRepository
    {
        public string ConnectionInfo { get; set; }
        public int Timeout { get; set; }
        public string Credentials { get; set; }
        public string Tenant { get; set; }

        public OnlinePriceBankCheckListRepository()
        {
            // Default of 10000 handed to each CheckListQueries built later; because the properties
            // are read at every call, a changed Timeout applies from the next call on.
            Timeout = 10000;
        }

        public ElementCheckListItems GetElementCheckList(string cred, Guid id)
        {
            var q = new CheckListQueries(ConnectionInfo, Tenant, Timeout);
            // The cred argument, not the Credentials property, is what gets sent with the query.
            var result = q.GetElementCheckList(cred, id);

            if (q.LastException != null)
            {
                throw q.LastException;
            }
            if (!string.IsNullOrEmpty(q.LastErrorMessage))
            {
                throw new System.Net.WebException(q.LastErrorMessage);
            }
            return result;
        }

        public CheckListSearchResult SearchCheckLists(string cred, string name = null, string mainGroup = null, int startIndex = 0, int amount = 100)
        {
            var q = new CheckListQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.SearchCheckLists(cred, name, mainGroup, startIndex, amount);

            if (q.LastException != null)
            {
                throw q.LastException;
            }
            if (!string.IsNullOrEmpty(q.LastErrorMessage))
            {
                throw new System.Net.WebException(q.LastErrorMessage);
            }
            return result;
        }
    }
}
