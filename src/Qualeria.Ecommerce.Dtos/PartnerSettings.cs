/*
 * Stores a partner's credentials and resolves the security key for a customer number, using either
 * one shared key or a per-customer entry in Keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Qualeria.Ecommerce.Dtos
{
    /// <summary>
    /// Used to store settings for Partners (also known as Suppliers,Vendors)
    /// </summary>
    public class PartnerSettings
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = null!;
        public string Gln { get; set; } = null!;
        public string? SecurityKey { get; set; }
        public string? UserName { get; set; }
        public bool HasCommonKeyForAllCustomerNos { get; set; }
        public List<CustomerKey> Keys { get; set; }

        public PartnerSettings()
        {
            // Keys starts empty, so entries can be added at once.
            Keys = new List<CustomerKey>();
        }

        /// <summary>
        /// Checks in order. The common-key flag returns SecurityKey whatever customerNo is. An
        /// empty customerNo falls back to SecurityKey when that key is set. Otherwise the first
        /// Keys entry whose CustomerNo matches exactly (case-sensitive) supplies its key, or null
        /// if none matches. Example: flag off and Keys holding "100" with key A, then "100" returns
        /// A and "200" returns null.
        /// </summary>
        public string? GetSecurityKey(string customerNo)
        {
            if (HasCommonKeyForAllCustomerNos)
                return SecurityKey;

            if (string.IsNullOrEmpty(customerNo) && !string.IsNullOrEmpty(SecurityKey))
                return SecurityKey;

            // If Keys has been set to null this returns null. With duplicate customer numbers, the
            // first entry wins.
            return Keys?.FirstOrDefault(i => i.CustomerNo == customerNo)?.SecurityKey;
        }
    }
}
