/*
 * Describes a check-list store that keeps connection settings and a timeout, and offers a paged
 * name and main-group search plus a lookup by id.
 */
using System;

namespace Qualeria.PriceBank.Contracts
{
    public interface IPriceBankCheckListRepository
    {
        string ConnectionInfo { get; set; }
        int Timeout { get; set; }

        /// <summary>
        /// The cred argument comes first on both calls, ahead of the search or lookup values;
        /// startIndex and amount have no defaults here.
        /// </summary>
        CheckListSearchResult SearchCheckLists(string cred, string name, string mainGroup, int startIndex, int amount);
        ElementCheckListItems GetElementCheckList(string cred, Guid id);
    }
}
