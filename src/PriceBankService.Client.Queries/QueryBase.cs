/*
 * Gives query classes one shared IQueryClient, either built from client credentials with an
 * optional endpoint override, or passed in directly.
 */
namespace PriceBankService.Client.Queries
{
    public abstract class QueryBase
    {
        protected readonly IQueryClient Client;

        protected QueryBase(string clientId, string clientSecret, string endpoint = null)
        {
            Client = new QueryClient(new TokenService(clientId, clientSecret));
            if (endpoint != null) QueryClient.Endpoint = endpoint;
        }

        protected QueryBase(IQueryClient client)
        {
            Client = client;
        }
    }
}
