/*
 * Declares asynchronous reads that return a result typed by the caller as T from a url, found by
 * search parameters, by no id, or by one or many Guid or string ids.
 */
namespace PriceBankService.Client.Queries
{
    using System.Threading.Tasks;
    using PriceBankService.Models.Parameters;
    using System;
    using System.Collections.Generic;

    public interface IQueryClient
    {
        Task<T> Search<T>(string url, BaseSearchParameter parameters);
        Task<T> Get<T>(string url);
        Task<T> Get<T>(string url, Guid id);
        /// <summary>
        /// The list overloads look up several ids in one call.
        /// </summary>
        Task<T> Get<T>(string url, List<Guid> ids);
        Task<T> Get<T>(string url, string id);
        Task<T> Get<T>(string url, List<string> ids);
    }
}
