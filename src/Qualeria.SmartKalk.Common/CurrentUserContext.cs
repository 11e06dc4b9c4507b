using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Http;

namespace Qualeria.SmartKalk.Common;

public class CurrentUserContext(IHttpContextAccessor httpContextAccessor) : ICurrentUserContext
{
    public Guid AccountId =>
        RetrieveId("aid") ?? throw new InvalidOperationException("Account id not available in this context.");

    public Guid UserId =>
        RetrieveId(System.Security.Claims.ClaimTypes.NameIdentifier) ?? throw new InvalidOperationException("User id not available in this context.");

    public Guid CompanyId =>
        RetrieveId("cid") ?? throw new InvalidOperationException("Company id not available in this context.");

    public string? UserName => Identity?.Name;

    /// <summary>
    /// Active product-package codes carried on the access token (<c>product_code</c> claims). These are
    /// commercial packages the account includes, not functional roles.
    /// </summary>
    public IEnumerable<int> ProductCodes =>
        Identity?.FindAll("product_code")
        .Select(c => int.Parse(c.Value, CultureInfo.InvariantCulture))
        ?? [];

    /// <summary>
    /// Identity service authorization role indicating that the user is a Qualeria administrator.
    /// </summary>
    public bool IsQualeriaAdministrator => IsInRole(CommonRoleNames.QualeriaIdentityAdministratorRoleName);

    /// <summary>
    /// Identity service authorization role indicating that the user is a company administrator.
    /// </summary>
    public bool IsCompanyAdministrator => IsInRole(CommonRoleNames.AdministratorRoleName);

    public bool IsAuthenticated => Identity != null;

    /// <summary>
    /// Null when there is no current request, the identity is not a ClaimsIdentity, or it is not
    /// authenticated, so every member then behaves as signed out.
    /// </summary>
    private System.Security.Claims.ClaimsIdentity? Identity => httpContextAccessor.HttpContext?.User?.Identity is System.Security.Claims.ClaimsIdentity id && id.IsAuthenticated ? id : null;

    /// <summary>
    /// Whether the token carries the given active product-package code.
    /// </summary>
    public bool HasProductCode(Enums.ProductCode productCode) => ProductCodes.Contains((int)productCode);

    /// <summary>
    /// Whether any carried product-package code grants the given functional module.
    /// </summary>
    public bool HasModule(Enums.SmartKalkModule module) =>
        ProductCodes.Any(code => SmartKalkPackageCatalog.Grants((Enums.ProductCode)code, module));

    /// <summary>
    /// Non-throwing form of CompanyId for callers that can proceed without a company.
    /// </summary>
    public Guid? TryGetCompanyId() => RetrieveId("cid");

    private Guid? RetrieveId(string claimType)
    {
        var claim = Identity?.FindFirst(claimType);
        // A missing claim and a value that is not a Guid both give null, so the id properties
        // throw rather than return Guid.Empty.
        return claim != null && Guid.TryParse(claim.Value, out var id) ? id : null;
    }

    /// <summary>
    /// Matches against the identity's own RoleClaimType; false when not signed in.
    /// </summary>
    private bool IsInRole(string role) => Identity?.HasClaim(Identity.RoleClaimType, role) ?? false;
}
