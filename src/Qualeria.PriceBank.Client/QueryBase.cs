/*
 * Base for request classes that send RestSharp requests to the price bank. It keeps the outcome of
 * the latest request in LastException and LastErrorMessage, which callers read after each call
 * instead of catching exceptions.
 */
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers;
using System;

namespace Qualeria.PriceBank.Client
{
    public abstract class QueryBase
    {
        protected readonly RestClient _client;
        private int _timeout;
        public Exception LastException { get; set; }
        public string LastErrorMessage { get; set; }

        public string Tenant { get; set; }

        public string Trace { get; set; }

        public void SetTimeout(int timeout)
        {
            _timeout = timeout;
        }

        /// <summary>
        /// The client is built once per instance with SimpleJsonSerializer as its serializer; the
        /// timeout is only stored here and is applied per request in Execute.
        /// </summary>
        public QueryBase(string pricebankUrl, string tenant, int timeout = 30000)
        {
            Tenant = tenant;
            _client = new RestClient(new RestClientOptions(pricebankUrl), null,
                c =>
                {
                    c.UseSerializer(() => new SimpleJsonSerializer());
                }, true);
            _timeout = timeout;
        }

        protected virtual T Execute<T>(RestRequest request, string cred) where T : class, new()
        {
            // Applied on every call, so SetTimeout affects only requests executed afterwards; the
            // stored value is taken as milliseconds.
            request.Timeout = TimeSpan.FromMilliseconds(_timeout);

            // The cred header is always sent, while Trace and Tenant are added only when
            // non-empty.
            request.AddHeader("cred", cred);

            if(!string.IsNullOrEmpty(Trace))
                request.AddHeader("Trace", Trace);

            if(!string.IsNullOrEmpty(Tenant))
                request.AddHeader("Tenant", Tenant);

            var response = _client.Execute<T>(request);
            // Both are overwritten on every call, including with null when the request succeeds.
            LastException = response.ErrorException;
            LastErrorMessage = response.ErrorMessage;
            
            return response.Data;
        }
    }
}
