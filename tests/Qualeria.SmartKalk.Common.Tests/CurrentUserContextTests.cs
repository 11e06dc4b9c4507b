using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Qualeria.SmartKalk.Common.Enums;

namespace Qualeria.SmartKalk.Common.Tests;

public class CurrentUserContextTests
{
    private static readonly Guid Account = Guid.NewGuid(), User = Guid.NewGuid(), Company = Guid.NewGuid();

    private static CurrentUserContext Context(params Claim[] claims) => Context(new ClaimsIdentity(claims, "test"));

    private static CurrentUserContext Context(ClaimsIdentity? identity) => new(new HttpContextAccessor
    {
        HttpContext = identity == null ? null : new DefaultHttpContext { User = new ClaimsPrincipal(identity) },
    });

    [Fact]
    public void SignedIn_ReportsIdsRolesAndPackages()
    {
        var user = Context(new Claim("aid", Account.ToString()), new Claim(ClaimTypes.NameIdentifier, User.ToString()), new Claim("cid", Company.ToString()),
            new Claim(ClaimTypes.Name, "kari"), new Claim(ClaimTypes.Role, "Administrators"),
            new Claim("product_code", "9822"), new Claim("product_code", "9867"));

        Assert.Equal((Account, User, Company, Company), (user.AccountId, user.UserId, user.CompanyId, user.TryGetCompanyId()));
        Assert.Equal(("kari", true), (user.UserName, user.IsAuthenticated));
        Assert.Equal([9822, 9867], user.ProductCodes);
        Assert.True(user.IsCompanyAdministrator);
        Assert.False(user.IsQualeriaAdministrator);
        Assert.True(user.HasProductCode(ProductCode.Ns3420));
        Assert.False(user.HasProductCode(ProductCode.Pro));
        Assert.Equal([false, false, true, true, false], Enum.GetValues<SmartKalkModule>().Select(user.HasModule));
    }

    [Fact]
    public void IdClaims_MissingOrNotGuid_Throw()
    {
        var user = Context(new Claim("aid", "not-a-guid"));

        Assert.Throws<InvalidOperationException>(() => user.AccountId);
        Assert.Throws<InvalidOperationException>(() => user.UserId);
        Assert.Throws<InvalidOperationException>(() => user.CompanyId);
        Assert.Null(user.TryGetCompanyId());
    }

    [Fact]
    public void NoRequestOrUnauthenticated_IsSignedOut()
    {
        foreach (var user in new[] { Context((ClaimsIdentity?)null), Context(new ClaimsIdentity([new Claim("cid", Company.ToString()), new Claim("product_code", "9822")])) })
        {
            Assert.False(user.IsAuthenticated);
            Assert.Null(user.UserName);
            Assert.Empty(user.ProductCodes);
            Assert.Null(user.TryGetCompanyId());
            Assert.False(user.HasModule(SmartKalkModule.Ns3420));
        }
    }

    [Theory]
    [InlineData(ProductCode.Ns3420, SmartKalkModule.Ns3420, true)]
    [InlineData(ProductCode.AiStartKalk, SmartKalkModule.AiStartKalk, true)]
    [InlineData(ProductCode.PremiumPlus, SmartKalkModule.Production, true)]
    [InlineData(ProductCode.Pro, SmartKalkModule.Base, false)]
    [InlineData(ProductCode.Ns3420, SmartKalkModule.Production, false)]
    public void PackageCatalog_GrantsOnlyNamedPairs(ProductCode code, SmartKalkModule module, bool granted)
    {
        Assert.Equal(granted, SmartKalkPackageCatalog.Grants(code, module));
    }
}
