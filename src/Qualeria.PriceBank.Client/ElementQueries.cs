/*
 * Reads element and element-group data from the price bank through one filtered, paged search and
 * several lookups by Guid. Every method builds a RestSharp request and, when it has an id, puts
 * that id into the resource path. It returns whatever the inherited Execute deserializes into the
 * requested type, using the caller's credential.
 */
using Qualeria.PriceBank.Contracts;
using RestSharp;
using System;
using System.Collections.Generic;

namespace Qualeria.PriceBank.Client
{
    public class ElementQueries : QueryBase
    {

        public ElementQueries(string pricebankUrl, string tenant = null, int timeout = 10000)
            : base(pricebankUrl, tenant, timeout)
        {

        }

        /// <summary>
        /// A filter becomes a query parameter only when it is supplied. Strings need a
        /// non-whitespace character, and the nullable buildingType and buildingPart need a value.
        /// Passing no filters gives a search limited only by paging.
        /// </summary>
        public ElementGroupSearchResult SearchElementGroups(string cred, string searchText = null, BuildingType? buildingType = null, Guid? buildingPart = null, string ns8360Code = null, string uvalue = null, string fireclass = null, string soundreduction = null, string keywords = null, int startIndex = 0, int amount = 20)
        {

            var q = new RestRequest("searchElements");
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                q.AddParameter("searchText", searchText, true);
            }
            if (buildingType != null)
            {
                // The enum is sent as its ToString() text, normally the member name rather than
                // the underlying number.
                q.AddParameter("buildingType", buildingType.Value.ToString(), true);
            }
            if (buildingPart != null)
            {
                // The Guid is passed as an object, so RestSharp converts it to text.
                q.AddParameter("buildingPart", buildingPart.Value, true);
            }
            if (!string.IsNullOrWhiteSpace(ns8360Code))
            {
                q.AddParameter("ns8360Code", ns8360Code, true);
            }
            if (!string.IsNullOrWhiteSpace(uvalue))
            {
                q.AddParameter("uvalue", uvalue, true);
            }
            if (!string.IsNullOrWhiteSpace(fireclass))
            {
                q.AddParameter("fireclass", fireclass, true);
            }
            if (!string.IsNullOrWhiteSpace(soundreduction))
            {
                q.AddParameter("soundreduction", soundreduction, true);
            }
            if (!string.IsNullOrWhiteSpace(keywords))
            {
                q.AddParameter("keywords", keywords, true);
            }
            // Paging is always sent, even when the caller keeps the defaults of 0 and 20. The
            // trailing true asks RestSharp to URL-encode each value.
            q.AddParameter("startIndex", startIndex, true);

            q.AddParameter("pageSize", amount, true);

            return Execute<ElementGroupSearchResult>(q, cred);
        }

        public ElementGroup GetElementGroup(string cred, Guid id)
        {
            var q = new RestRequest("ElementGroups/{value}");
            q.AddUrlSegment("value", id.ToString());
            return Execute<ElementGroup>(q, cred);
        }


        public ElementGroupWithAlternativesAndChildren GetElementGroupWithAlternativesAndChildren(string cred, Guid id)
        {
            // Requests the ElementGroupWithAlternativesAndPosts resource and reads its response as
            // ElementGroupWithAlternativesAndChildren.
            var q = new RestRequest("ElementGroupWithAlternativesAndPosts/{value}");
            q.AddUrlSegment("value", id.ToString());
            return Execute<ElementGroupWithAlternativesAndChildren>(q, cred);
        }

        public ElementWithChildren GetElementWithChildren(string cred, Guid id)
        {
            var q = new RestRequest("ElementWithChildren/{value}");
            q.AddUrlSegment("value", id.ToString());
            return Execute<ElementWithChildren>(q, cred);
        }


        public Element GetElement(string cred, Guid id)
        {
            var q = new RestRequest("Elements/{value}");
            q.AddUrlSegment("value", id.ToString());
            return Execute<Element>(q, cred);
        }

        public ElementWithChildren GetMainElementForGroup(string cred, Guid id)
        {
            // The id goes into the MainElementForGroup path. The result has the same
            // ElementWithChildren shape that GetElementWithChildren returns.
            var q = new RestRequest("MainElementForGroup/{id}");
            q.AddUrlSegment("id", id.ToString());
            return Execute<ElementWithChildren>(q, cred);
        }

        public List<ElementPost> GetPostsForElement(string cred, Guid id)
        {
            var q = new RestRequest("Elements/{value}/Posts"); 
            q.AddUrlSegment("value", id.ToString());
            // Returns a plain list rather than a search-result wrapper, so this call has no
            // paging.
            return Execute<List<ElementPost>>(q, cred);
        }
        public Sketch GetElementSketch(string cred, Guid id)
        {
            var q = new RestRequest("Elements/{value}/Sketch");
            q.AddUrlSegment("value", id.ToString());
            return Execute<Sketch>(q, cred);
        }

        public Mro GetMroForElement(string cred, Guid id)
        {
            var q = new RestRequest("Elements/{value}/Mro");
            q.AddUrlSegment("value", id.ToString());
            return Execute<Mro>(q, cred);
        }


    }
}
