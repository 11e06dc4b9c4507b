/*
 * Describes the main price-bank store: element groups, posts, resources, buildings, sketches and
 * tenants, each behind search and get-by-id calls. Element groups, posts and resources each have
 * two search overloads. One takes every filter as an optional named argument. The other takes a
 * free-text string plus a dictionary keyed by the constants in the matching class of
 * PriceBankSearchParameters, so callers can build filters at run time. Every search is paged with
 * startIndex and amount, which default to 0 and 20 where the signature gives defaults.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.PriceBank.Contracts
{
    public interface IPriceBankRepository
    {
        string ConnectionInfo { get; set; }
        int Timeout { get; set; }

        /// <summary>
        /// Every filter is optional, so a call with no arguments is valid; its filter names match
        /// ElementGroupSearchParameters one for one.
        /// </summary>
        ElementGroupSearchResult SearchElementGroups(string searchText = null, BuildingType? buildingType = null, Guid? buildingPart = null, string ns8360Code = null, string uvalue = null, string fireclass = null, string soundreduction = null, string keyWord = null, int startIndex = 0, int amount = 20);
        /// <summary>
        /// Dictionary keys are expected to be ElementGroupSearchParameters constants; searchText
        /// has no default in this form.
        /// </summary>
        ElementGroupSearchResult SearchElementGroups(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20);
        ElementGroup GetElementGroup(Guid id);
        ElementGroupWithAlternativesAndChildren GetElementGroupWithAlternativesAndChildren(Guid id);
        ElementWithChildren GetMainAlternativeForGroup(Guid id);
        Sketch GetElementSketch(Guid id);
        ElementWithChildren GetElement(Guid id);
        List<ElementPost> GetPostsForElement(Guid id);

        /// <summary>
        /// Filters match PostSearchParameters: chapter and milestone correspond to ChapterId and
        /// MilestoneId, and nscode to NSCode.
        /// </summary>
        PostSearchResult SearchPost(string searchText = null, BuildingType? buildingType = null, 
                                    Guid? chapter = null, Guid? milestone = null, 
                                    string nscode = null, string dimension = null, string keyWord = null, 
                                    int startIndex = 0, int amount = 20);
        PostSearchResult SearchPost(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20);
        PostWithResouces GetPostWithResources(Guid postId);
        /// <summary>
        /// Batch form of GetPostWithResources: one list of ids in, one list of posts out.
        /// </summary>
        List<PostWithResouces> GetPostsWithResources(List<Guid> postIds);
        Post GetPost(Guid postId);

        /// <summary>
        /// Filters match ResourceSearchParameters; resourceTypeId corresponds to the ResourceTypeId
        /// key.
        /// </summary>
        ResourceSearchResult SearchResource(string searchText = null,
                                        string nobb = null, string nrf = null, string efo = null, string dimension = null,
                                        string keyWord = null, Guid? resourceTypeId = null,
                                        int startIndex = 0, int amount = 20);
        ResourceSearchResult SearchResource(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20);
        Resource GetResource(Guid id);
        List<Resource> GetResources(IEnumerable<Guid> ids);
        List<ResourceType> GetResourceTypes();
        List<ResourceGroup> GetResourceGroups();
        List<Chapter> GetChapters();
        List<Milestone> GetMilestones();
        List<BuildingPart> GetBuildingParts();

        /// <summary>
        /// Two lookups for equivalent products: one by resource id, one by a NOBB number string.
        /// </summary>
        IEnumerable<Resource> GetEquivalentProducts(Guid originId);
        IEnumerable<Resource> GetEquivalentProducts(string nobbNumber);

        #region NS3457
        BuildingSearchResult SearchBuildings(string searchText, string ns3457Code);
        Building GetBuilding(Guid id);
        #endregion

        Sketch GetBuildingSketch(Guid id);


        IEnumerable<Tenant> GetTenants();
        /// <summary>
        /// Tenants are looked up by name, not by id.
        /// </summary>
        Tenant GetTenant(string tenantName);

    }
}
