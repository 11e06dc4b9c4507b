/*
 * Shared string constants that name the company id, user id and authenticated user id parameters.
 */
namespace Qualeria.AuthorizationContext;

public static class AuthorizationConstants
{
    public const string CompanyIdParameter = "companyId";
    public const string UserIdParameter = "userId";
    public const string AuthenticatedUserIdParameter = "authenticatedUserId";
}
