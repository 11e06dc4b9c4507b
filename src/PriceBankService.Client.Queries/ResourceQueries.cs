/*
 * Exposes resource lookups as async calls on a query client inherited from QueryBase, which is
 * built either from credentials and an optional endpoint or from a supplied client. A search turns
 * optional filters into one parameter object sent to the search route. Lookups pass ids, single or
 * in lists, to the client with a route.
 */
using PriceBankService.Models;
using PriceBankService.Models.Parameters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriceBankService.Client.Queries
{
    public class ResourceQueries : QueryBase
    {
        public ResourceQueries(string clientId, string clientSecret, string endpoint = null) : base(clientId, clientSecret, endpoint)
        {
        }

        public ResourceQueries(IQueryClient client) : base(client)
        {
        }

        public async Task<ResourceSearchResult> SearchResources(string searchText = null, string nobb = null, string dimension = null, Guid? resourceTypeId = null, int startIndex = 0, int amount = 20)
        {
            // The identifier list stays empty rather than null when no nobb value is given.
            var identifiers = new List<SearchIdentifier>();

            if (nobb != null) identifiers.Add(new SearchIdentifier { Type = "Nobb", Value = nobb });

            var parameter = new ResourceSearchParameters
            {
                SearchString = searchText,
                Dimension = dimension,
                Type = resourceTypeId?.ToString(),
                Skip = startIndex,
                Take = amount,
                Identifiers = identifiers
            };

            return await Client.Search<ResourceSearchResult>("resources/search", parameter);
        }

        public async Task<Resource> GetResource(Guid id)
        {
            return await Client.Get<Resource>("resources/{id}", id);
        }

        public async Task<List<Resource>> GetResources(List<Guid> ids)
        {
            return await Client.Get<List<Resource>>("resources/many", ids);
        }

        /// <summary>
        /// Uses the same route as the Guid overload; only the id type passed to the client differs.
        /// </summary>
        public async Task<Resource> GetResource(string id)
        {
            return await Client.Get<Resource>("resources/{id}", id);
        }

        public async Task<List<Resource>> GetResources(List<string> ids)
        {
            return await Client.Get<List<Resource>>("resources/many", ids);
        }
    }
}
