/*
 * Builds RestSharp GET requests for searching and fetching posts, then hands each request and the
 * caller's credential to the inherited Execute, which returns the response as the requested type.
 * The constructor passes the base URL, tenant and timeout straight to QueryBase. No state is kept
 * between calls, so the methods can be called in any order.
 */
using Qualeria.PriceBank.Contracts;
using RestSharp;
using System;
using System.Collections.Generic;

namespace Qualeria.PriceBank.Client
{
  public class PostQueries : QueryBase
  {
    public PostQueries(string pricebankUrl, string tenant = null, int timeout = 10000) : base(pricebankUrl, tenant, timeout)
    { }

    /// <summary>
    /// Each optional filter is sent only when it is non-null or not blank. Paging is always sent,
    /// with amount going out as pageSize. With the defaults and only searchText set to "door", the
    /// query is searchText=door, startIndex=0 and pageSize=20.
    /// </summary>
    public PostSearchResult SearchPost(string cred, string searchText = null,
      BuildingType? buildingType = null, string nscode = null, string dimension = null, string keywords =null,
      Guid? chapter =null, Guid? milestone =null,int startIndex=0, int amount=20)
    {

      var request = new RestRequest("searchPosts", Method.Get);

      if (!string.IsNullOrWhiteSpace(searchText))
      {
        request.AddParameter("searchText", searchText);
      }
      if (buildingType!=null)
      {
        // The enum is sent as its member name, not as its number.
        request.AddParameter("buildingType", buildingType.Value.ToString());
      }
      if (!string.IsNullOrWhiteSpace(nscode))
      {
        request.AddParameter("nscode", nscode);
      }
      if (!string.IsNullOrWhiteSpace(dimension))
      {
        request.AddParameter("dimension", dimension);
      }
      if(chapter!=null)
      {
        request.AddParameter("chapter", chapter.Value.ToString());
      }
      if(milestone != null)
      {
        request.AddParameter("milestone", milestone.Value.ToString());
      }
      if (!string.IsNullOrWhiteSpace(keywords))
      {
        request.AddParameter("keywords", keywords);
      }
      request.AddParameter("startIndex", startIndex);
      request.AddParameter("pageSize", amount);
      return Execute<PostSearchResult>(request, cred);
    }

    public PostWithResouces GetPostWithResources(string cred, Guid postId)
    {
      var request = new RestRequest("PostWithResources/{id}", Method.Get);
      // The Guid's text form replaces {id} in the path.
      request.AddUrlSegment("id", postId.ToString());
      return Execute<PostWithResouces>(request, cred);
    }

    public List<PostWithResouces> GetPostsWithResources(string cred, List<Guid> postIds)
    {
      var request = new RestRequest("PostsWithResources", Method.Get);
      request.RequestFormat = DataFormat.Json;
      // The ids go in an "ids" header rather than the URL, joined by commas. For example, two
      // Guids become "guid1,guid2", and an empty list gives an empty header.
      var ids = string.Join(",", postIds);
      request.AddHeader("ids", ids);
      return Execute<List<PostWithResouces>>(request, cred);
    }

    public Post GetPost(string cred, Guid postId)
    {
      var request = new RestRequest("Posts/{value}", Method.Get);
      // This is the same call as GetPostWithResources but returns only the Post, with no
      // resources.
      request.AddUrlSegment("value", postId.ToString());
      return Execute<Post>(request, cred);
    }
  }
}
