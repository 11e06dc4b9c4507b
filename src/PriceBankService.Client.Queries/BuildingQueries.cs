/*
 * Wraps the building endpoints. SearchBuilding turns its optional filters into a
 * BuildingSearchParameters body and sends it through the shared Client. GetBuilding fetches one
 * record by Guid. GetSketch downloads raw bytes from a URL without using Client.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriceBankService.Models;
using PriceBankService.Models.Parameters;

namespace PriceBankService.Client.Queries
{
    public class BuildingQueries : QueryBase
    {
        public BuildingQueries(string clientId, string clientSecret, string endpoint = null)
            : base(clientId, clientSecret, endpoint)
        { }

        /// <summary>
        /// The second constructor reuses an existing IQueryClient instead of building one from
        /// credentials through QueryBase.
        /// </summary>
        public BuildingQueries(IQueryClient client) : base(client) { }

        public async Task<BuildingSearchResult> SearchBuilding(
            string searchText = null,
            string ns3457Code = null,
            int startIndex = 0,
            int amount = 20)
        {
            var classifications = new List<SearchClassification>();
            
            // A null code adds no entry, so Classifications is sent as an empty list, not null,
            // when no code is given.
            if (ns3457Code != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "NS3457",
                    Value = ns3457Code
                });
            }
            
            var parameters = new BuildingSearchParameters
            {
                SearchString = searchText,
                Classifications = classifications,
                Skip = startIndex,
                Take = amount
            }; 
            return await Client.Search<BuildingSearchResult>("buildings/search", parameters);
        }
        
        public async Task<Building> GetBuilding(Guid id)
        {
            return await Client.Get<Building>("buildings/{id}", id);
        }

        public byte[] GetSketch(string url)
        {
            // A fresh RestClient with no base address is made on each call, so url must be
            // absolute, and the request does not go through Client.
            var restClient = new RestSharp.RestClient();
            var request = new RestSharp.RestRequest(url);

            return restClient.DownloadData(request);
        }
    }
}
