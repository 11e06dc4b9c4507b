/*
 * Wraps the price bank's building endpoints. Each method builds a RestSharp request for one
 * resource path and fills in optional filters or Guid path segments. It then passes the request
 * and the caller's credential string to the inherited Execute, which returns the typed result. The
 * methods here keep no state of their own, so they can be called in any order. Only the URL,
 * tenant and timeout given to the constructor are shared.
 */
using Qualeria.PriceBank.Contracts;
using RestSharp;
using System;


namespace Qualeria.PriceBank.Client
{
    public class BuildingQueries : QueryBase
    {
       
        public BuildingQueries(string pricebankUrl, string tenant = null, int timeout = 10000)
            : base(pricebankUrl, tenant, timeout)
        {

        }

        /// <summary>
        /// A text filter is sent only when it holds a non-whitespace character, so null, empty and
        /// "  " all mean no filter. Paging is always sent, so a call with the defaults asks for
        /// startIndex=0 and pageSize=20.
        /// </summary>
        public BuildingSearchResult SearchBuilding(string cred, string searchText = null, string ns3457Code = null, string keywords = null, int startIndex = 0, int amount = 20)
        {


            var q = new RestRequest("searchBuildings");
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                q.AddParameter("searchText", searchText, true);
            }
            if (!string.IsNullOrWhiteSpace(ns3457Code))
            {
                q.AddParameter("ns3457Code", ns3457Code, true);
            }
            if (!string.IsNullOrWhiteSpace(keywords))
            {
                q.AddParameter("keywords", keywords, true);
            }
            q.AddParameter("startIndex", startIndex, true);
            q.AddParameter("pageSize", amount, true);
            return Execute<BuildingSearchResult>(q,cred);
        }


        public Building GetBuilding(string cred, Guid id)
        {
            var q = new RestRequest("Buildings/{value}");
            q.AddUrlSegment("value", id.ToString());
            return Execute<Building>(q, cred);
        }

        public Sketch GetBuildingSketch(string cred, Guid id)
        {
            var q = new RestRequest("Buildings/{value}/Sketch");
            q.AddUrlSegment("value", id.ToString());
            return Execute<Sketch>(q, cred);
        }

        public MroBuilding GetMroBuilding(string cred, Guid buildingId, Guid effortId)
        {
            // Both ids are formatted by Guid.ToString() in its default hyphenated form before they
            // replace their placeholders.
            var q = new RestRequest("Buildings/{buildingId}/Mro/Effort/{effortId}");
            q.AddUrlSegment("buildingId", buildingId.ToString());
            q.AddUrlSegment("effortId", effortId.ToString());
            return Execute<MroBuilding>(q, cred);
        }
        public Mro GetMroForBuilding(string cred, Guid buildingId, Guid standardId, Guid effortId)
        {
            var q = new RestRequest("Buildings/{buildingId}/Mro/Standard/{standardId}/Effort/{effortId}");
            q.AddUrlSegment("buildingId", buildingId.ToString());
            q.AddUrlSegment("standardId", standardId.ToString());
            q.AddUrlSegment("effortId", effortId.ToString());
            return Execute<Mro>(q, cred);
        }
    }
}
