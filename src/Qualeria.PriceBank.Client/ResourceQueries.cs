/*
 * Builds RestSharp requests for the price bank's resource endpoints and passes each one, with the
 * caller's credential, to the inherited Execute<T>. Search sends only the filters the caller
 * supplied, plus paging. Bulk lookup splits the ids into batches of at most 100 and collects the
 * results. Single, type, group and equivalent lookups each map to one route. The class holds no
 * fields of its own.
 */
using Qualeria.PriceBank.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Qualeria.PriceBank.Client
{
    public class ResourceQueries : QueryBase
    {
        public ResourceQueries(string pricebankUrl, string? tenant = null, int timeout = 10000) : base(pricebankUrl, tenant, timeout) { }

        /// <summary>
        /// Blank or whitespace-only text filters are left out of the query, as is a null or empty
        /// resource type, so the server treats them as unset. startIndex and amount are always
        /// sent, amount under the name pageSize.
        /// </summary>
        public ResourceSearchResult SearchResource(string cred, string? searchText = null, string? nobb = null, string? nrf = null, string? efo = null, string? dimension = null, Guid? resourceTypeId = null, string? keywords = null, int startIndex = 0, int amount = 20)
        {
            var request = new RestSharp.RestRequest("searchResources");

            if (!String.IsNullOrWhiteSpace(searchText))
                request.AddParameter("searchText", searchText);

            if (!String.IsNullOrWhiteSpace(nobb))
                request.AddParameter("nobb", nobb);

            if (!String.IsNullOrWhiteSpace(nrf))
                request.AddParameter("nrf", nrf);

            if (!String.IsNullOrWhiteSpace(efo))
                request.AddParameter("efo", efo);

            if (!String.IsNullOrWhiteSpace(dimension))
                request.AddParameter("dimension", dimension);

            if (!String.IsNullOrWhiteSpace(keywords))
                request.AddParameter("keywords", keywords);

            if (resourceTypeId != null && resourceTypeId != Guid.Empty)
                request.AddParameter("resourceType", resourceTypeId.Value.ToString());

            request.AddParameter("startIndex", startIndex);
            request.AddParameter("pageSize", amount);

            return Execute<ResourceSearchResult>(request, cred);
        }

        public Resource GetResource(string cred, Guid id)
        {
            var request = new RestSharp.RestRequest("Resources/{id}");
            request.AddUrlSegment("id", id.ToString());
            return Execute<Resource>(request, cred);
        }


        public List<Resource> GetResources(string cred, IEnumerable<Guid> ids)
        {
            // Ids are fetched in slices of this size. For 250 ids, GetResourcesCore is called with
            // 100, 100 and then 50 ids.
            var maxPrCall = 100;

            var resources = new List<Resource>();

            var numOfResourcesReturned = 0;
            // ids is enumerated here and again by Skip on every pass, so it must yield the same
            // sequence each time.
            var count = ids.Count();

            // Because this is a do-while loop, an empty ids still sends one request with an empty
            // ids header. Resources from batches that succeeded before a failed one stay in the
            // returned list.
            do
            {
                var remainingIds = ids.Skip(numOfResourcesReturned).Take(maxPrCall).ToList();
                var returnedResources = GetResourcesCore(cred, remainingIds);
                // A failed batch ends the fetch and leaves its error on LastException and
                // LastErrorMessage.
                if (returnedResources == null)
                    break;
                resources.AddRange(returnedResources);

                // The count advances by the ids sent, not the resources returned, so unknown ids
                // are not requested again.
                numOfResourcesReturned += remainingIds.Count;
            } while (numOfResourcesReturned < count);

            return resources;
        }


        private List<Resource> GetResourcesCore(string cred, IEnumerable<Guid> resourceIds)
        {
            var request = new RestSharp.RestRequest("Resources");

            var idsString = string.Join(",", resourceIds);
            // The ids go as one comma-separated header rather than as URL or query parameters.
            request.AddHeader("ids", idsString);

            return Execute<List<Resource>>(request, cred);
        }
        

        public List<ResourceType> GetResourceTypes(string cred)
        {
            var request = new RestSharp.RestRequest("ResourceTypes");
            return Execute<List<ResourceType>>(request, cred);
        }

        public List<ResourceGroup> GetResourceGroups(string cred)
        {
            var request = new RestSharp.RestRequest("ResourceGroups");
            return Execute<List<ResourceGroup>>(request, cred);
        }

        public List<Resource> GetResourceEquivalentsByResourceId(string cred, Guid id)
        {
            var request = new RestSharp.RestRequest("EquivalentResourcesFromResouce/{resourceId}");
            request.AddUrlSegment("resourceId", id.ToString());
            return Execute<List<Resource>>(request, cred);
        }

        public List<Resource> GetResourceEquivalentsByNobb(string cred, string nobb)
        {
            var request = new RestSharp.RestRequest("EquivalentResourcesFromNobb/{nobb}");
            request.AddUrlSegment("nobb", nobb);
            return Execute<List<Resource>>(request, cred);
        }
    }
}
