/*
 * Declares one asynchronous call that yields a token as a string.
 */
namespace PriceBankService.Client.Queries
{
    using System.Threading.Tasks;

    public interface ITokenService
    {
        Task<string> GetToken();
    }
}
