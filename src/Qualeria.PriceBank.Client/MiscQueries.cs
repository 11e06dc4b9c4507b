/*
 * Fetches whole reference lists and tenant records from the price bank. Most calls are
 * parameterless requests, and the inherited Execute turns each response into a list of the named
 * type using the caller's credential.
 */
using Qualeria.PriceBank.Contracts;
using RestSharp;
using System.Collections.Generic;

namespace Qualeria.PriceBank.Client
{
    public class MiscQueries : QueryBase
    {
        public MiscQueries(string pricebankUrl, string tenant = null, int timeout = 10000)
            : base(pricebankUrl, tenant, timeout)
        {

        }


        public List<Chapter> GetChapters(string cred)
        {
            var q = new RestRequest("Chapters");
            return Execute<List<Chapter>>(q, cred);
        }

        public List<Milestone> GetMilestones(string cred)
        {
            var q = new RestRequest("Milestones");
            return Execute<List<Milestone>>(q, cred);
        }
        public List<BuildingPart> GetBuildingParts(string cred)
        {
            var q = new RestRequest("BuildingParts");
            return Execute<List<BuildingPart>>(q, cred);
        }

        public List<Account> GetAccounts(string cred)
        {
            var q = new RestRequest("Accounts");
            return Execute<List<Account>>(q, cred);
        }

        /// <summary>
        /// Task resolves to a type from the imported or current namespaces because
        /// System.Threading.Tasks is not imported. The list holds those records, not asynchronous
        /// operations.
        /// </summary>
        public List<Task> GetTasks(string cred)
        {
            var q = new RestRequest("Tasks");
            return Execute<List<Task>>(q, cred);
        }

        public List<Standard> GetStandards(string cred)
        {
            var q = new RestRequest("Standards");
            return Execute<List<Standard>>(q, cred);
        }

        public List<Effort> GetEfforts(string cred)
        {
            var q = new RestRequest("Efforts");
            return Execute<List<Effort>>(q, cred);
        }

        public List<MaintenanceObject> GetMaintenanceObjects(string cred)
        {
            var q = new RestRequest("MaintenanceObjects");
            return Execute<List<MaintenanceObject>>(q, cred);
        }


        public Tenant GetTenant(string cred, string tenantName)
        {
            // A null or empty name falls back to "default". A whitespace-only name is not caught
            // by IsNullOrEmpty and is used as given.
            if (string.IsNullOrEmpty(tenantName)) tenantName = "default";
            // The name is joined to the path by concatenation instead of AddUrlSegment, so "north"
            // gives the resource Tenant/north.
            var q = new RestRequest("Tenant/" + tenantName);
            return Execute<Tenant>(q, cred);
        }

        public IEnumerable<Tenant> GetTenants(string cred)
        {
            var q = new RestRequest("Tenants");
            // A List<Tenant> is returned through the IEnumerable<Tenant> signature, so callers see
            // only enumeration unless they cast.
            return Execute<List<Tenant>>(q, cred);
        }
    }
}
