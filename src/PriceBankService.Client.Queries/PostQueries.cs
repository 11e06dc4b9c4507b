/*
 * Searches and fetches posts. SearchPosts turns free text, a dimension and up to four optional
 * classification filters into PostSearchParameters and sends them to the posts search route. The
 * lookups fetch one post by Guid or string, or several through the many route.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using PriceBankService.Models;
using PriceBankService.Models.Parameters;

namespace PriceBankService.Client.Queries
{
    public class PostQueries : QueryBase
    {
        public PostQueries(string clientId, string clientSecret, string endpoint = null)
            : base(clientId, clientSecret, endpoint)
        { }

        public PostQueries(IQueryClient client) : base(client) { }

        /// <summary>
        /// Unlike the element searches, there are no dynamic properties here: every filter except
        /// searchText and dimension becomes a classification. Paging works the same way; the
        /// defaults 0 and 20 ask for the first twenty posts.
        /// </summary>
        public async Task<PostSearchResult> SearchPosts(
            string searchText = null, 
            WorkTypeCode? workType = null, 
            string nsCode = null,
            string dimension = null, 
            string chapter = null, 
            string milestone = null, 
            int startIndex = 0,
            int amount = 20)
        {
            var classifications = new List<SearchClassification>();
            
            if (chapter != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "Chapter",
                    Value = chapter
                });
            }

            if (milestone != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "Milestone",
                    Value = milestone
                });
            }

            // nsCode is always sent under the NS3420 type, and this parameter offers no way to
            // choose another code system.
            if (nsCode != null)
            {
                classifications.Add(new SearchClassification
                {
                    Type = "NS3420",
                    Value = nsCode
                });
            }
            
            if (workType != null)
            {
                // As in the element searches, GetName sends the member name, and an undefined
                // value gives a null Value.
                classifications.Add(new SearchClassification
                {
                    Type = "QualeriaWorkType",
                    Value = Enum.GetName(typeof(WorkTypeCode), workType.Value)
                });
            }            
            
            var parameters = new PostSearchParameters
            {
                SearchString = searchText,
                Dimension = dimension,
                Classifications = classifications,
                Skip = startIndex,
                Take = amount
            }; 
            return await Client.Search<PostSearchResult>("posts/search", parameters);
        }
        
        public async Task<Post> GetPost(Guid id)
        {
            return await Client.Get<Post>("posts/{id}", id);
        }

        public async Task<List<Post>> GetPosts(List<Guid> ids)
        {
            return await Client.Get<List<Post>>("posts/many", ids);
        }

        /// <summary>
        /// These overloads differ only in argument type, and both versions of each lookup share one
        /// route.
        /// </summary>
        public async Task<Post> GetPost(string id)
        {
            return await Client.Get<Post>("posts/{id}", id);
        }

        public async Task<List<Post>> GetPosts(List<string> ids)
        {
            return await Client.Get<List<Post>>("posts/many", ids);
        }
    }
}
