/*
 * Obtains OAuth2 client-credentials access tokens. Each GetToken call reads the identity server's
 * discovery document to find the token endpoint, then requests a token for the "UserApi" scope
 * with this instance's id and secret. A single static HttpClient serves every instance.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using IdentityModel.Client;

namespace PriceBankService.Client.Queries
{
    public class TokenService : ITokenService
    {
        private static HttpClient _client;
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
            // The static HttpClient is created by the first instance and shared by all.
            _client ??= new HttpClient();
            _clientId = clientId;
            _clientSecret = clientSecret;
        }

        public async Task<string> GetToken()
        {
            // The override is read on every call, so unlike QueryClient.Endpoint, setting it later
            // still takes effect.
            var disco = await _client.GetDiscoveryDocumentAsync(_overrideIdentityEndpoint ?? "https://pricebank-identity.example");
            if (disco.IsError)
            {
                // Failures are written to the console before they are thrown, both here and for
                // the token request.
                Console.WriteLine(disco.Error);
                throw new Exception(disco.Error);
            }

            var token = await _client.RequestClientCredentialsTokenAsync(new ClientCredentialsTokenRequest
            {
                Address = disco.TokenEndpoint,
                ClientId = _clientId,
                ClientSecret = _clientSecret,
                Scope = "UserApi"
            });
            if (token.IsError)
            {
                Console.WriteLine(token.Error);
                throw new Exception(token.Error);
            }

            // Nothing is cached, so each call performs discovery and a new token request.
            return token.AccessToken;
        }
    }
}
