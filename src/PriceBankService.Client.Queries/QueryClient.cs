/*
 * Sends authenticated REST requests to the price bank API and deserializes the JSON replies into
 * the caller's type. Every call first asks the token service for a bearer token, then runs through
 * one RestClient that all instances share, and throws if the response is not successful. The
 * static endpoint override is read only when that shared client is first created, so it must be
 * set before any instance sends its first request. An optional Version goes into the search
 * parameters or onto the URL.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriceBankService.Models.Parameters;
using RestSharp;

namespace PriceBankService.Client.Queries
{
    public class QueryClient : IQueryClient
    {
        private readonly ITokenService _tokenService;
        private static RestClient _client;
        private static string _overrideEndpoint;
        /// <summary>
        /// Created lazily on first use, and later changes to the override are ignored because the
        /// cached client keeps its base URL.
        /// </summary>
        protected static RestClient Client => _client ?? (_client = _overrideEndpoint != null ? new RestClient(_overrideEndpoint) : new RestClient("https://pricebank.example/api/v1"));
        public QueryClient(ITokenService tokenService)
        {
            _tokenService = tokenService;
        }
        public static string Endpoint { set => _overrideEndpoint = value; }
        /// <summary>
        /// When null, requests carry no version. When set, for example to 3, Get routes gain
        /// "/version/3" and Search sends "3" in its body.
        /// </summary>
        public int? Version { get; set; }
        public async Task<T> Search<T>(string url, BaseSearchParameter parameters)
        {
            // Writes into the caller's own parameters object, so the version stays set on it after
            // the call returns.
            if (Version != null) parameters.Version = Version.ToString();
            var request = new RestRequest(url, Method.POST);
            request.AddJsonBody(parameters);
            request.AddHeader("Authorization", $"Bearer {await _tokenService.GetToken()}");
            var response = await Client.ExecuteTaskAsync<T>(request);
            // Both a non-success status and a transport failure end here, and the message and
            // inner exception come from RestSharp's response.
            if (!response.IsSuccessful) throw new Exception(response.ErrorMessage, response.ErrorException);
            return response.Data;
        }
        public async Task<T> Get<T>(string url)
        {
            if (Version != null) url += $"/version/{Version.Value}";
            var request = new RestRequest(url, Method.GET);
            request.AddHeader("Authorization", $"Bearer {await _tokenService.GetToken()}");
            var response = await Client.ExecuteTaskAsync<T>(request);
            if (!response.IsSuccessful) throw new Exception(response.ErrorMessage, response.ErrorException);
            return response.Data;
        }
        public async Task<T> Get<T>(string url, Guid id)
        {
            // The version is appended after any placeholder, so "prices/{id}" with Version 3
            // becomes "prices/{id}/version/3" before the segment is filled.
            if (Version != null) url += $"/version/{Version.Value}";
            var request = new RestRequest(url, Method.GET);
            request.AddUrlSegment("id", id);
            request.AddHeader("Authorization", $"Bearer {await _tokenService.GetToken()}");
            var response = await Client.ExecuteTaskAsync<T>(request);
            if (!response.IsSuccessful) throw new Exception(response.ErrorMessage, response.ErrorException);
            return response.Data;
        }
        public async Task<T> Get<T>(string url, List<Guid> ids)
        {
            if (Version != null) url += $"/version/{Version.Value}";
            // Despite the Get name this sends a POST, with the id list serialized as a JSON array
            // body, so an empty list is sent as "[]".
            var request = new RestRequest(url, Method.POST);
            request.AddJsonBody(ids);
            request.AddHeader("Authorization", $"Bearer {await _tokenService.GetToken()}");
            var response = await Client.ExecuteTaskAsync<T>(request);
            if (!response.IsSuccessful) throw new Exception(response.ErrorMessage, response.ErrorException);
            return response.Data;
        }
        /// <summary>
        /// Like the Guid overload, the string fills the "{id}" placeholder in url.
        /// </summary>
        public async Task<T> Get<T>(string url, string id)
        {
            if (Version != null) url += $"/version/{Version.Value}";
            var request = new RestRequest(url, Method.GET);
            request.AddUrlSegment("id", id);
            request.AddHeader("Authorization", $"Bearer {await _tokenService.GetToken()}");
            var response = await Client.ExecuteTaskAsync<T>(request);
            if (!response.IsSuccessful) throw new Exception(response.ErrorMessage, response.ErrorException);
            return response.Data;
        }
        public async Task<T> Get<T>(string url, List<string> ids)
        {
            if (Version != null) url += $"/version/{Version.Value}";
            // Uses the same POST-with-body pattern as the Guid list overload, with the strings
            // serialized as a JSON array.
            var request = new RestRequest(url, Method.POST);
            request.AddJsonBody(ids);
            request.AddHeader("Authorization", $"Bearer {await _tokenService.GetToken()}");
            var response = await Client.ExecuteTaskAsync<T>(request);
            if (!response.IsSuccessful) throw new Exception(response.ErrorMessage, response.ErrorException);
            return response.Data;
        }
    }
}
