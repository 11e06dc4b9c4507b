/*
 * Implements IPriceBankMroRepository by handing each lookup to a query object (BuildingQueries,
 * ElementQueries, TaskQueries or MiscQueries) created fresh for that call from the current
 * ConnectionInfo, Tenant and Timeout. Every method passes the Credentials property as the query's
 * first argument, so it has to be set before calling. After the query returns, a recorded
 * LastException is rethrown; otherwise a non-empty LastErrorMessage becomes a WebException. Only
 * when neither is set is the result returned. Between calls, nothing is kept but the four
 * properties.
 */
using Qualeria.PriceBank.Contracts;
using System;
using System.Collections.Generic;

namespace Qualeria.PriceBank.Client
{
    public class OnlinePriceBankMroRepository : IPriceBankMroRepository
    {
        public string ConnectionInfo { get; set; }
        public int Timeout { get; set; }
        public string Credentials { get; set; }
        public string Tenant { get; set; }

        public OnlinePriceBankMroRepository()
        {
            // Default of 10000 passed to every query object; since the properties are read at each
            // call, changing Timeout affects only later calls.
            Timeout = 10000;
        }

        public BuildingSearchResult SearchBuildings(string searchText, string ns3457Code)
        {
            var q = new BuildingQueries(ConnectionInfo, Tenant, Timeout);
            // Only searchText and ns3457Code come from the caller; the remaining arguments are
            // fixed at null, 0 and 100, so this search can't be paged or widened from here.
            var result = q.SearchBuilding(Credentials, searchText, ns3457Code, null, 0, 100);

            // LastException is checked first, so when a query records both an exception and a
            // message, the exception propagates and the message is dropped.
            if (q.LastException != null)
            {
                throw q.LastException;
            }
            // A message without an exception is surfaced as a WebException carrying that text, so
            // callers see one exception type for reported errors.
            if (!string.IsNullOrEmpty(q.LastErrorMessage))
            {
                throw new System.Net.WebException(q.LastErrorMessage);
            }
            return result;
        }

        public MroBuilding GetMroBuilding(Guid buildingId, Guid effortId)
        {
            var q = new BuildingQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.GetMroBuilding(Credentials, buildingId, effortId);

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

        public Mro GetMroForBuilding(Guid buildingId, Guid standardId, Guid effortId)
        {
            var q = new BuildingQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.GetMroForBuilding(Credentials, buildingId, standardId, effortId);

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

        public Mro GetMroForElement(Guid elementId)
        {
            // Element lookups use ElementQueries rather than BuildingQueries, but the error
            // handling that follows is the same.
            var q = new ElementQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.GetMroForElement(Credentials, elementId);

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

        /// <summary>
        /// This Task is the contract type from Qualeria.PriceBank.Contracts, not
        /// System.Threading.Tasks.Task; nothing here is asynchronous.
        /// </summary>
        public List<Task> GetTasks()
        {
            // GetTasks and the four list getters below share the MiscQueries type, but each builds
            // its own instance, so the LastException and LastErrorMessage read afterwards belong
            // to this call's query object.
            var q = new MiscQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.GetTasks(Credentials);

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

        public TaskSearchResult SearchTasks(string searchText, Guid? buildingPart, Guid? account, int startIndex, int amount)
        {
            var q = new TaskQueries(ConnectionInfo, Tenant, Timeout);
            // Unlike SearchBuildings, paging is left to the caller: startIndex and amount, plus
            // the nullable buildingPart and account filters, are passed through as given.
            var result = q.SearchTasks(Credentials, searchText, buildingPart, account, startIndex, amount);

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

        public List<Standard> GetStandards()
        {
            var q = new MiscQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.GetStandards(Credentials);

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

        public List<Effort> GetEfforts()
        {
            var q = new MiscQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.GetEfforts(Credentials);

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

        public List<Account> GetAccounts()
        {
            var q = new MiscQueries(ConnectionInfo, Tenant, Timeout);
            var result = q.GetAccounts(Credentials);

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

        public List<MaintenanceObject> GetMaintenanceObjects()
        {
            var q = new MiscQueries(ConnectionInfo, Tenant, Timeout);
            // Follows the same create, query, rethrow, return sequence as the other getters; when
            // no error was recorded, whatever list the query produced is returned unchanged.
            var result = q.GetMaintenanceObjects(Credentials);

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
