/*
 * Builds element and element-group searches and lookups. Both searches follow one pattern:
 * optional filters become SearchClassification and SearchDynamicProperty entries, which go with
 * the paging values into a parameters object that Client.Search sends to a route. The lookups pass
 * a Guid, a string, or a list of either to Client.Get. GetSketch fetches raw bytes from a URL
 * without using Client.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using PriceBankService.Models;
using PriceBankService.Models.Parameters;

namespace PriceBankService.Client.Queries
{
    public class ElementQueries : QueryBase
    {
        public ElementQueries(string clientId, string clientSecret, string endpoint = null)
            : base(clientId, clientSecret, endpoint)
        { }

        public ElementQueries(IQueryClient client) : base(client) { }

        /// <summary>
        /// Every filter is optional, and each non-null one adds exactly one entry, so all supplied
        /// filters travel in one request. startIndex and amount map to Skip and Take; for example,
        /// startIndex 40 with amount 20 requests items 41 to 60.
        /// </summary>
        public async Task<ElementGroupSearchResult> SearchElementGroups(
            string searchText = null, 
            WorkTypeCode? workType = null,
            string buildingPart = null,
            string ns8360Code = null,
            double? uValue = null,
            string fireClass = null,
            double? soundReduction = null,
            int startIndex = 0,
            int amount = 20)
        {
            var classifications = new List<SearchClassification>();

            if (buildingPart != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "NS3451",
                    Value = buildingPart
                });
            }
            
            if (workType != null)
            {
                // Enum.GetName sends the member's name rather than its number, and a value that is
                // not a defined WorkTypeCode member yields null as Value.
                classifications.Add(new SearchClassification
                {
                    Type = "QualeriaWorkType",
                    Value = Enum.GetName(typeof(WorkTypeCode), workType.Value)
                });
            }
            
            if (ns8360Code != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "Bim",
                    Value = ns8360Code
                });
            }

            // Dynamic properties are addressed by the fixed ids below, one per argument, rather
            // than by name.
            var dynamicProperties = new List<SearchDynamicProperty>();
            
            if (uValue != null)
            {
                // InvariantCulture keeps a decimal point whatever the current culture, so 0.18 is
                // sent as "0.18" and never as "0,18". The value travels with the "le" operator.
                dynamicProperties.Add(new SearchDynamicProperty
                {
                    Id = "dac537b5-62ce-4f0f-acf6-6330f99089c2",
                    Value = uValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Operator = "le"
                });
            }

            if (fireClass != null)
            {
                // fireClass is sent as given with no Operator set, unlike the two numeric filters.
                dynamicProperties.Add(new SearchDynamicProperty
                {
                    Id = "2c149d20-008a-484d-9fd1-d53d35769b2f",
                    Value = fireClass
                });
            }

            if (soundReduction != null)
            {
                dynamicProperties.Add(new SearchDynamicProperty
                {
                    Id = "82efa9ca-0c7f-43b6-bdb4-ba02fe844154",
                    Value = soundReduction.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Operator = "le"
                });
            }
            
            var parameters = new ElementGroupSearchParameters
            {
                SearchString = searchText,
                Skip = startIndex,
                Take = amount,
                Classifications = classifications,
                DynamicProperties = dynamicProperties
            }; 
            return await Client.Search<ElementGroupSearchResult>("elementGroups/search", parameters);
        }

        /// <summary>
        /// Handles filters the same way as SearchElementGroups, plus dimension, which goes straight
        /// into Dimension. Results come from the elements route rather than the groups route.
        /// </summary>
        public async Task<ElementSearchResult> SearchElements(
            string searchText = null, 
            WorkTypeCode? workType = null,
            string dimension = null,
            string buildingPart = null,
            string ns8360Code = null,
            double? uValue = null,
            string fireClass = null,
            double? soundReduction = null,
            int startIndex = 0,
            int amount = 20)
        {
            var classifications = new List<SearchClassification>();

            if (buildingPart != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "NS3451",
                    Value = buildingPart
                });
            }
            
            if (workType != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "QualeriaWorkType",
                    Value = Enum.GetName(typeof(WorkTypeCode), workType.Value)
                });
            }
            
            if (ns8360Code != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "Bim",
                    Value = ns8360Code
                });
            }

            // The ids and operators repeat those in SearchElementGroups, so a change to one
            // method's filters needs the same change in the other to keep both searches alike.
            var dynamicProperties = new List<SearchDynamicProperty>();
            
            if (uValue != null)
            {
                dynamicProperties.Add(new SearchDynamicProperty
                {
                    Id = "dac537b5-62ce-4f0f-acf6-6330f99089c2",
                    Value = uValue.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Operator = "le"
                });
            }

            if (fireClass != null)
            {
                dynamicProperties.Add(new SearchDynamicProperty
                {
                    Id = "2c149d20-008a-484d-9fd1-d53d35769b2f",
                    Value = fireClass
                });
            }

            if (soundReduction != null)
            {
                dynamicProperties.Add(new SearchDynamicProperty
                {
                    Id = "82efa9ca-0c7f-43b6-bdb4-ba02fe844154",
                    Value = soundReduction.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Operator = "le"
                });
            }
            
            var parameters = new ElementSearchParameters
            {
                SearchString = searchText,
                Dimension = dimension,
                Skip = startIndex,
                Take = amount,
                Classifications = classifications,
                DynamicProperties = dynamicProperties
            }; 
            return await Client.Search<ElementSearchResult>("elements/search", parameters);
        }

        public async Task<ElementGroup> GetElementGroup(Guid id)
        {
            // The route string keeps its {id} placeholder, and the id goes to Client.Get as a
            // separate argument.
            return await Client.Get<ElementGroup>("elementGroups/{id}", id);
        }
        
        public async Task<Element> GetElement(Guid id)
        {
            return await Client.Get<Element>("elements/{id}", id);
        }

        /// <summary>
        /// Fetches several elements in one call to the many route by passing the whole list as the
        /// argument.
        /// </summary>
        public async Task<List<Element>> GetElements(List<Guid> ids)
        {
            return await Client.Get<List<Element>>("elements/many", ids);
        }

        /// <summary>
        /// String overload of the Guid lookup for ids held as text. It uses the same route and
        /// differs only in the argument type handed to Client.Get.
        /// </summary>
        public async Task<Element> GetElement(string id)
        {
            return await Client.Get<Element>("elements/{id}", id);
        }

        /// <summary>
        /// String counterpart of the list lookup, using the same many route.
        /// </summary>
        public async Task<List<Element>> GetElements(List<string> ids)
        {
            return await Client.Get<List<Element>>("elements/many", ids);
        }

        public byte[] GetSketch(string url)
        {
            // Downloads the same way as the building sketch: a new RestClient on each call, an
            // absolute url, and a blocking DownloadData call rather than an async one.
            var restClient = new RestSharp.RestClient();
            var request = new RestSharp.RestRequest(url);

            return restClient.DownloadData(request);
        }
    }
}
