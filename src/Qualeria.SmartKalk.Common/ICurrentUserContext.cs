using Qualeria.SmartKalk.Common.Enums;
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common
{
    /// <summary>
    /// Role names are matched as exact strings.
    /// </summary>
    public static class CommonRoleNames
    {
        public const string AdministratorRoleName = "Administrators";
        public const string QualeriaIdentityAdministratorRoleName = "Qualeria.Identity.Administrators";
    }
    public interface ICurrentUserContext
    {
        public Guid AccountId { get; }
        public Guid UserId { get; }
        public Guid CompanyId { get; }
        public string UserName { get; }
        // Use ProductCode codeValue as indicator of authorized products. More than one code may be authorized.
        public IEnumerable<int> ProductCodes { get; }
        /// <summary>
        /// Qualeria administrator and company administrator are separate flags; one does not imply
        /// the other.
        /// </summary>
        public bool IsQualeriaAdministrator { get; }
        public bool IsCompanyAdministrator { get; }
        public bool IsAuthenticated { get; }
        bool HasProductCode(ProductCode productCode);
        bool HasModule(SmartKalkModule module);
        /// <summary>
        /// Returns null instead of throwing when no company is present, unlike CompanyId.
        /// </summary>
        Guid? TryGetCompanyId();
    }
}
