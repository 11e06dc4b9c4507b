/*
 * Serves the price bank repository interface by sending each call through a newly built query
 * object for elements, posts, resources, buildings or miscellaneous lookups. Each query object is
 * constructed from ConnectionInfo, Tenant and Timeout, and Credentials is passed to the query
 * method. After each query, the object's recorded LastException is rethrown; failing that, a
 * non-empty LastErrorMessage is raised as WebException, and only then is the result returned. The
 * overloads taking a string dictionary parse those strings into typed filters and delegate to the
 * typed search methods. The four settings are read on every call, so changes take effect on the
 * next request.
 */
using Qualeria.PriceBank.Contracts;
using RestSharp.Authenticators;
using RestSharp.Serializers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Collections.Concurrent;

namespace Qualeria.PriceBank.Client
{
    public class OnlinePriceBankRepository : IPriceBankRepository
    {
        /// <summary>
        /// Handed to each query object's constructor; the constructor sets it to 10000, and
        /// changing it affects only calls made afterwards.
        /// </summary>
        public int Timeout { get; set; }

        public OnlinePriceBankRepository()
        {
            Timeout = 10000;
        }

        /// <summary>
        /// First argument to every query object constructor; it is read anew on each call, not
        /// cached.
        /// </summary>
        public string ConnectionInfo { get; set; }
        /// <summary>
        /// Sent as an argument to each individual query method rather than to the constructor.
        /// </summary>
        public string Credentials { get; set; }

        /// <summary>
        /// Given to every query object constructor along with ConnectionInfo and Timeout.
        /// </summary>
        public string Tenant { get; set; }
      
        public ElementGroupSearchResult SearchElementGroups(string searchText = null, BuildingType? buildingType = null, Guid? buildingPart = null, string ns8360Code = null, string uvalue = null, string fireclass = null, string soundreduction = null, string keyWord = null, int startIndex = 0, int amount = 20)
        {
            // A fresh query object per call means error state from an earlier call can never be
            // seen by the checks below.
            var query = new ElementQueries(ConnectionInfo, Tenant, Timeout);

            // A null uvalue becomes an empty string, and decimal commas become dots before
            // sending, e.g. "0,18" is sent as "0.18"; the other filters pass through unchanged.
            var result = query.SearchElementGroups(Credentials, searchText, buildingType, buildingPart, ns8360Code, (uvalue ?? "").Replace(",","."), fireclass, soundreduction, keyWord, startIndex, amount);

            // LastException is checked first, so if both it and LastErrorMessage are set, the
            // exception is rethrown and the message is dropped; every method here repeats this
            // pair of checks after its query.
            if (query.LastException != null)
                throw query.LastException;

            // A message without an exception is wrapped in WebException, so callers see a failure
            // instead of a possibly empty or null result.
            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// Each single-item getter below follows the same shape: one query method called with
        /// Credentials and the id, then the two error checks.
        /// </summary>
        public ElementGroup GetElementGroup(Guid id)
        {
            var query = new ElementQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetElementGroup(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public ElementGroupWithAlternativesAndChildren GetElementGroupWithAlternativesAndChildren(Guid id)
        {
            var query = new ElementQueries(ConnectionInfo, Tenant, Timeout);

            // Single request; the alternatives and children are whatever the query returns, with
            // no extra assembly here, unlike GetElement.
            var result = query.GetElementGroupWithAlternativesAndChildren(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// Assembles an ElementWithChildren from two requests on one query object: the element
        /// itself, then its posts.
        /// </summary>
        public ElementWithChildren GetElement(Guid id)
        {
            var query = new ElementQueries(ConnectionInfo, Tenant, Timeout);

            ElementWithChildren result = null;

            var element = query.GetElement(Credentials, id);

            // Posts are requested only when the element was found; otherwise result stays null,
            // and null is returned if no error was recorded.
            if (element != null)
            {
                var postLinks = query.GetPostsForElement(Credentials, id);
                // Every field is copied from the element; DynamicProperties and the posts are
                // copied into new lists with ToList.
                result = new ElementWithChildren()
                {
                    AdjustmentFactor = element.AdjustmentFactor,
                    NS8360Code = element.NS8360Code,
                    BuildingPart = element.BuildingPart,
                    Dimension = element.Dimension,
                    DynamicProperties = element.DynamicProperties.ToList(),
                    Id = element.Id,
                    Keywords = element.Keywords,
                    Name = element.Name,
                    Number = element.Number,
                    Posts = postLinks.ToList(),
                    Price = element.Price,
                    SketchID = element.SketchID,
                    UnitID = element.UnitID,
                    UnitName = element.UnitName,
                    UnitPrice = element.UnitPrice,
                };
            }

            // The error checks run once, after both requests, so a failure is only raised at this
            // point and not between them.
            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public ElementWithChildren GetMainAlternativeForGroup(Guid id)
        {
            var query = new ElementQueries(ConnectionInfo, Tenant, Timeout);

            // Calls GetMainElementForGroup and returns its ElementWithChildren directly, without
            // the separate post request that GetElement makes.
            var result = query.GetMainElementForGroup(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public Sketch GetElementSketch(Guid id)
        {
            var query = new ElementQueries(ConnectionInfo, Tenant, Timeout);

            // Returns the sketch for an element id; GetBuildingSketch does the same for a building
            // through BuildingQueries.
            var result = query.GetElementSketch(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<ElementPost> GetPostsForElement(Guid id)
        {
            var query = new ElementQueries(ConnectionInfo, Tenant, Timeout);

            // The list from the query object is returned as is, not copied.
            var result = query.GetPostsForElement(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public PostSearchResult SearchPost(string searchText = null, BuildingType? buildingType = null, Guid? chapter = null, Guid? milestone = null, string nscode = null, string dimension = null, string keyWord = null, int startIndex = 0, int amount = 20)
        {
            var query = new PostQueries(ConnectionInfo, Tenant, Timeout);

            // The query takes nscode, dimension and keyWord before chapter and milestone, unlike
            // this method's own parameter order; keep the positions matched when editing.
            var result = query.SearchPost(Credentials, searchText, buildingType, nscode, dimension, keyWord, chapter, milestone, startIndex, amount);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// Fetches one post with its resources; GetPostsWithResources below does the same for many
        /// ids in a single call.
        /// </summary>
        public PostWithResouces GetPostWithResources(Guid postId)
        {
            var query = new PostQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetPostWithResources(Credentials, postId);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<PostWithResouces> GetPostsWithResources(List<Guid> postIds)
        {
            // A null or empty id list returns a new empty list without building a query object or
            // making a request.
            if (postIds == null || !postIds.Any())
                return new List<PostWithResouces>();
            var query = new PostQueries(ConnectionInfo, Tenant, Timeout);

            // All ids go to the query object in one call, and its list is returned as is.
            var result = query.GetPostsWithResources(Credentials, postIds);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// Plain Post lookup through PostQueries, by the same kind of id as GetPostWithResources.
        /// </summary>
        public Post GetPost(Guid postId)
        {
            var query = new PostQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetPost(Credentials, postId);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;

        }

        public ResourceSearchResult SearchResource(string searchText = null, string nobb = null, string nrf = null, string efo = null, string dimension = null, string keyWord = null, Guid? resourceTypeId = null, int startIndex = 0, int amount = 20)
        {
            var query = new ResourceQueries(ConnectionInfo, Tenant, Timeout);

            // Guid.Empty is treated as no filter: a resourceTypeId of Guid.Empty or null both
            // reach the query as null, while any other Guid passes through; keyWord follows the
            // type id in the query's argument order.
            var result = query.SearchResource(Credentials, searchText, nobb, nrf, efo, dimension,
                (resourceTypeId.HasValue && resourceTypeId.Value != Guid.Empty) ? (Guid?)resourceTypeId.Value : null, keyWord,
                startIndex, amount);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// Single resource by id; GetResources fetches several in one request.
        /// </summary>
        public Resource GetResource(Guid id)
        {
            var query = new ResourceQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetResource(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<Resource> GetResources(IEnumerable<Guid> ids)
        {
            // Any() starts enumerating ids and the query enumerates them again, so a lazily
            // computed sequence is evaluated more than once; null or empty returns an empty list
            // with no request.
            if (ids == null || !ids.Any())
                return new List<Resource>();

            var query = new ResourceQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetResources(Credentials, ids);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<ResourceType> GetResourceTypes()
        {
            var query = new ResourceQueries(ConnectionInfo, Tenant, Timeout);

            // Lookup lists such as resource types, resource groups, chapters, milestones, building
            // parts and accounts take only Credentials and no filters.
            var result = query.GetResourceTypes(Credentials);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<ResourceGroup> GetResourceGroups()
        {
            var query = new ResourceQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetResourceGroups(Credentials);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<Chapter> GetChapters()
        {
            var query = new MiscQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetChapters(Credentials);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);


            return result;
        }

        public List<Milestone> GetMilestones()
        {
            var query = new MiscQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetMilestones(Credentials);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<BuildingPart> GetBuildingParts()
        {
            var query = new MiscQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetBuildingParts(Credentials);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public List<Account> GetAccounts()
        {
            var query = new MiscQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetAccounts(Credentials);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;

        }

        public IEnumerable<Resource> GetEquivalentProducts(Guid originId)
        {
            var query = new ResourceQueries(ConnectionInfo, Tenant, Timeout);

            // Looks up equivalents by resource id; the overload below does the same by nobbNumber
            // through a different query method.
            var result = query.GetResourceEquivalentsByResourceId(Credentials, originId);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public IEnumerable<Resource> GetEquivalentProducts(string nobbNumber)
        {
            var query = new ResourceQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetResourceEquivalentsByNobb(Credentials, nobbNumber);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public BuildingSearchResult SearchBuildings(string searchText, string ns3457Code)
        {
            var query = new BuildingQueries(ConnectionInfo, Tenant, Timeout);

            // The fixed arguments null, 0 and 100 are passed after the two search strings, so
            // callers cannot choose paging here, unlike the other searches.
            var result = query.SearchBuilding(Credentials, searchText, ns3457Code, null, 0, 100);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// Buildings are read through BuildingQueries, which the search, building and building
        /// sketch methods each construct separately.
        /// </summary>
        public Building GetBuilding(Guid id)
        {
            var query = new BuildingQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetBuilding(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        public Sketch GetBuildingSketch(Guid id)
        {
            var query = new BuildingQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetBuildingSketch(Credentials, id);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// Maps a string dictionary onto the typed SearchElementGroups overload, so the
        /// comma-to-dot uvalue conversion and the error checks there also apply.
        /// </summary>
        public ElementGroupSearchResult SearchElementGroups(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20)
        {
            BuildingType? buildingType = null;
            Guid? buildingPart = null;
            string ns8360Code = null;
            string uvalue = null;
            string fireclass = null;
            string soundreduction = null;
            string keyWord = null;

            // A null or empty dictionary leaves every filter null.
            if (searchParameters != null && searchParameters.Any())
            {
                // Keys that are missing, or whose values fail to parse, leave the filter null
                // instead of throwing, e.g. a BuildingPartId of "abc" is ignored.
                if (searchParameters.TryGetValue(ElementGroupSearchParameters.BuildingPartId, out var buildingPartString) && Guid.TryParse(buildingPartString, out var buildingPartGuid))
                    buildingPart = buildingPartGuid;

                // Enum.TryParse without ignoreCase is case-sensitive and also accepts numeric
                // strings, including numbers that match no named BuildingType member.
                if (searchParameters.TryGetValue(ElementGroupSearchParameters.BuildingType, out var buildingTypeString) && Enum.TryParse<BuildingType>(buildingTypeString, out var buildingTypeEnum))
                    buildingType = buildingTypeEnum;

                // TryGetValue sets its out variable to null when the key is missing, so these
                // lines keep the null defaults for absent keys.
                searchParameters.TryGetValue(ElementGroupSearchParameters.NS8360Code, out ns8360Code);
                searchParameters.TryGetValue(ElementGroupSearchParameters.FireClass, out fireclass);
                searchParameters.TryGetValue(ElementGroupSearchParameters.KeyWord, out keyWord);
                searchParameters.TryGetValue(ElementGroupSearchParameters.SoundReduction, out soundreduction);
                searchParameters.TryGetValue(ElementGroupSearchParameters.UValue, out uvalue);
            }

            // startIndex and amount pass through unchanged, defaulting to 0 and 20 as in the typed
            // overload.
            return SearchElementGroups(searchText, buildingType, buildingPart, ns8360Code, uvalue, fireclass, soundreduction, keyWord, startIndex, amount);
        }

        /// <summary>
        /// Same scheme for posts: ChapterId and MilestoneId must parse as Guids and BuildingType as
        /// the enum, while the rest are copied as strings.
        /// </summary>
        public PostSearchResult SearchPost(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20)
        {
            BuildingType? buildingType = null;
            Guid? chapter = null;
            Guid? milestone = null;
            string nscode = null;
            string dimension = null;
            string keyWord = null;

            if (searchParameters != null && searchParameters.Any())
            {
                if (searchParameters.TryGetValue(PostSearchParameters.BuildingType, out var buildingTypeString) && Enum.TryParse<BuildingType>(buildingTypeString, out var buildingTypeEnum))
                    buildingType = buildingTypeEnum;

                if (searchParameters.TryGetValue(PostSearchParameters.ChapterId, out var chapterString) && Guid.TryParse(chapterString, out var chapterGuid))
                    chapter = chapterGuid;

                if (searchParameters.TryGetValue(PostSearchParameters.MilestoneId, out var milestoneString) && Guid.TryParse(milestoneString, out var milestoneGuid))
                    milestone = milestoneGuid;

                searchParameters.TryGetValue(PostSearchParameters.NSCode, out nscode);
                searchParameters.TryGetValue(PostSearchParameters.Dimension, out dimension);
                searchParameters.TryGetValue(PostSearchParameters.KeyWord, out keyWord);
            }

            return SearchPost(searchText, buildingType, chapter, milestone, nscode, dimension, keyWord, startIndex, amount);
        }

        /// <summary>
        /// Only ResourceTypeId is parsed; a value parsing to Guid.Empty still ends up as no filter,
        /// because the typed overload turns it into null.
        /// </summary>
        public ResourceSearchResult SearchResource(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20)
        {
            Guid? resourceTypeId = null;
            string nobb = null;
            string nrf = null;
            string efo = null;
            string dimension = null;
            string keyWord = null;

            if (searchParameters != null && searchParameters.Any())
            {
                if (searchParameters.TryGetValue(ResourceSearchParameters.ResourceTypeId, out var resourceTypeIdString) && Guid.TryParse(resourceTypeIdString, out var resourceTypeIdGuid))
                    resourceTypeId = resourceTypeIdGuid;

                searchParameters.TryGetValue(ResourceSearchParameters.Nobb, out nobb);
                searchParameters.TryGetValue(ResourceSearchParameters.Nrf, out nrf);
                searchParameters.TryGetValue(ResourceSearchParameters.Efo, out efo);
                searchParameters.TryGetValue(ResourceSearchParameters.Dimension, out dimension);
                searchParameters.TryGetValue(ResourceSearchParameters.KeyWord, out keyWord);
            }

            // The argument order here matches the typed overload's parameter list, in which
            // keyWord comes before resourceTypeId.
            return SearchResource(searchText, nobb, nrf, efo, dimension, keyWord, resourceTypeId, startIndex, amount);
        }

        public IEnumerable<Tenant> GetTenants()
        {
            var query = new MiscQueries(ConnectionInfo, Tenant, Timeout);

            // Returns the tenants as the query object gives them; GetTenant below looks one up by
            // tenantName.
            var result = query.GetTenants(Credentials);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }

        /// <summary>
        /// tenantName chooses which tenant to return, while the Tenant property still configures
        /// the query object itself.
        /// </summary>
        public Tenant GetTenant(string tenantName)
        {
            var query = new MiscQueries(ConnectionInfo, Tenant, Timeout);

            var result = query.GetTenant(Credentials, tenantName);

            if (query.LastException != null)
                throw query.LastException;

            if (!string.IsNullOrEmpty(query.LastErrorMessage))
                throw new WebException(query.LastErrorMessage);

            return result;
        }        

    }
   
}
