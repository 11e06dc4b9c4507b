/*
 * Reads classification lists from fixed routes through the shared Client. GetAllClassifications
 * asks for every classification, while the other three each ask for one type by naming it in the
 * route path; none of them takes arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriceBankService.Models;

namespace PriceBankService.Client.Queries
{
    public class MiscQueries : QueryBase
    {
        public MiscQueries(string clientId, string clientSecret, string endpoint = null)
            : base(clientId, clientSecret, endpoint)
        { }

        public MiscQueries(IQueryClient client) : base(client) { }

        public async Task<List<Classification>> GetAllClassifications()
        {
            return await Client.Get<List<Classification>>("classifications");
        }
        
        public async Task<List<Classification>> GetChapters()
        {
            return await Client.Get<List<Classification>>("classifications/type/chapter");
        }
        
        public async Task<List<Classification>> GetMilestones()
        {
            return await Client.Get<List<Classification>>("classifications/type/milestone");
        }
        
        /// <summary>
        /// Apart from letter case, ns3451 here is the type SearchElements and SearchElementGroups
        /// send as the NS3451 classification for buildingPart.
        /// </summary>
        public async Task<List<Classification>> GetBuildingParts()
        {
            return await Client.Get<List<Classification>>("classifications/type/ns3451");
        }
    }
}
