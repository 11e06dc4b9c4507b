using System;
using System.Net.Http;
using System.Threading.Tasks;
using IdentityModel.Client;

namespace PriceBankService.Client.Queries
{
    public class TokenService : ITokenService
    {
        private static HttpClient _client;
        private static TokenResponse _token;
        private readonly string _clientId;
        private readonly string _clientSecret;
        private static string _overrideIdentityEndpoint;

        /// <summary>
        /// Write-only and static, like QueryClient.Endpoint: the identity server address every
        /// instance asks for its discovery document.
        /// </summary>
        public static string IdentityEndpoint { set => _overrideIdentityEndpoint = value; }

        public TokenService(string clientId, string clientSecret)
        {
            // The static HttpClient is replaced by each new instance, so all instances share the
            // last one created.
            _client = new HttpClient();
            _clientId = clientId;
            _clientSecret = clientSecret;
        }

        /// <summary>
        /// Discovery and a token request both run on every call, costing two extra round trips per
        /// query.
        /// </summary>
        public async Task<string> GetToken()
        {
            var disco = await _client.GetDiscoveryDocumentAsync(_overrideIdentityEndpoint ?? "https://pricebank-identity.example");
            if (disco.IsError)
            {
                Console.WriteLine(disco.Error);
                throw new Exception(disco.Error);
            }

            _token = await _client.RequestClientCredentialsTokenAsync(new ClientCredentialsTokenRequest
            {
                Address = disco.TokenEndpoint,
                ClientId = _clientId,
                ClientSecret = _clientSecret,
                Scope = "UserApi"
            });
            // Errors are written to the console and also thrown, so callers see them both ways.
            if (_token.IsError)
            {
                Console.WriteLine(_token.Error);
                throw new Exception(_token.Error);
            }

            return _token.AccessToken;
        }
    }
}
