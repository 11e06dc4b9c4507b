/*
 * Describes the maintenance (MRO) store: account and task lists, a paged task search, building
 * lookups, and MRO data for an element or a building, plus the reference lists used to pick
 * standards and efforts.
 */
using System;
using System.Collections.Generic;

namespace Qualeria.PriceBank.Contracts
{
    public interface IPriceBankMroRepository
    {
        string ConnectionInfo { get; set; }
        int Timeout { get; set; }


        List<Account> GetAccounts();
        List<Task> GetTasks();
        /// <summary>
        /// Leaving buildingPart or account null passes no value for that filter; omitted paging
        /// arguments default to index 0 and 20 items.
        /// </summary>
        TaskSearchResult SearchTasks(string searchText, Guid? buildingPart, Guid? account, int startIndex = 0, int amount = 20);
        Mro GetMroForElement(Guid elementId);

        BuildingSearchResult SearchBuildings(string searchText, string ns3457Code);
        MroBuilding GetMroBuilding(Guid buildingId, Guid effortId);
        /// <summary>
        /// Unlike GetMroBuilding, this needs a standard id as well as the building and effort ids.
        /// </summary>
        Mro GetMroForBuilding(Guid buildingId, Guid standardId, Guid effortId);

        List<MaintenanceObject> GetMaintenanceObjects();
        List<Standard> GetStandards();
        List<Effort> GetEfforts();

    }
}
