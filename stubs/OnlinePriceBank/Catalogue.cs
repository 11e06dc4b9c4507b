// Stand-in data for the online price bank service: the catalogue that OnlinePriceBankService answers from.
using Qualeria.PriceBank.Contracts;

namespace OnlinePriceBank;

public class Catalogue
{
    public List<ElementGroupWithAlternativesAndChildren> ElementGroups { get; set; } = [];
    public List<ElementWithChildren> Elements { get; set; } = [];
    public List<PostWithResouces> Posts { get; set; } = [];
    public List<Resource> Resources { get; set; } = [];
    public List<CatalogueBuilding> Buildings { get; set; } = [];
    public List<Sketch> Sketches { get; set; } = [];
    public List<Chapter> Chapters { get; set; } = [];
    public List<Milestone> Milestones { get; set; } = [];
    public List<BuildingPart> BuildingParts { get; set; } = [];
    public List<ResourceType> ResourceTypes { get; set; } = [];
    public List<ResourceGroup> ResourceGroups { get; set; } = [];
    public List<Account> Accounts { get; set; } = [];
    public List<Standard> Standards { get; set; } = [];
    public List<Effort> Efforts { get; set; } = [];
    public List<MaintenanceObject> MaintenanceObjects { get; set; } = [];
    public List<Qualeria.PriceBank.Contracts.Task> Tasks { get; set; } = [];
    public List<Tenant> Tenants { get; set; } = [];
    public List<CheckListItem> CheckListItems { get; set; } = [];
    public List<ElementCheckListItems> ElementCheckLists { get; set; } = [];
    /// <summary>Keyed by the route below Elements/ or Buildings/: "elementId" or "buildingId/standardId/effortId".</summary>
    public Dictionary<string, Mro> Mro { get; set; } = [];
    /// <summary>Keyed by "buildingId/effortId".</summary>
    public Dictionary<string, MroBuilding> MroBuildings { get; set; } = [];
}

/// <summary>A catalogue building with the NS 3457 code that searchBuildings filters on and returns.</summary>
public class CatalogueBuilding : Building
{
    public string? NS3457Code { get; set; }
}
