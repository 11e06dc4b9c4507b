using System;
using System.Collections.Generic;
using System.Linq;
using PriceBankService.Client.Queries;
using Qualeria.PriceBank;
using Qualeria.PriceBank.Contracts;

// Usage: PriceBankNordic <apiUrl> <identityUrl> <clientId> <clientSecret>
if (args.Length != 4)
{
    Console.Error.WriteLine("Usage: PriceBankNordic <apiUrl> <identityUrl> <clientId> <clientSecret>");
    return 1;
}
TokenService.IdentityEndpoint = args[1];

var config = new ClassificationConfig
{
    ProductIdentifierType = "Nobb", PostClassificationType = "NS3420", MilestoneType = "Milestone", ChapterType = "Chapter",
    BuildingPartType = "NS3451", ResourceType = "ResourceType", ElementClassificationType = "Bim",
    UValueType = "dac537b5-62ce-4f0f-acf6-6330f99089c2", FireclassType = "2c149d20-008a-484d-9fd1-d53d35769b2f", SoundReductionType = "82efa9ca-0c7f-43b6-bdb4-ba02fe844154",
};
var chapters = new Dictionary<Guid, (Guid id, string code, string name)>();
var milestones = new Dictionary<Guid, (Guid id, string code, string name)>();
var buildingParts = new Dictionary<Guid, (Guid id, string code, string name)>();
var repository = new NordicPriceBankRepository(args[2], args[3], args[0], config, new ClassificationTranslator(chapters, milestones, buildingParts));
// The translator's tables come from the price bank's own classification lists.
repository.GetChapters().ForEach(c => chapters[c.Id] = (c.Id, c.Code, c.Name));
repository.GetMilestones().ForEach(m => milestones[m.Id] = (m.Id, m.Code, m.Name));
repository.GetBuildingParts().ForEach(b => buildingParts[b.Id] = (b.Id, b.Code, b.Name));

var groups = repository.SearchElementGroups("vegg", buildingPart: buildingParts.Keys.FirstOrDefault());
Console.WriteLine($"Element groups matching 'vegg': {groups.TotalResult}");
foreach (var group in groups.SearchResult)
{
    Console.WriteLine($"  {group.Number} {group.Name} ({group.BuildingPartCode} {group.BuildingPartName})");
    var item = new ElementItem(repository, group.Id, BuildingType.Construction);
    item.Initialize();
    Console.WriteLine($"  main alternative {item.Element.Number} {item.Name}: {item.UnitPrice} per {item.UnitName}");
    foreach (var post in item.Posts)
    {
        Console.WriteLine($"    {post.Order}. {post.Post.NS3420Code} {post.Post.Name} x {post.Amount}");
    }
}
foreach (var post in repository.SearchPost("vegg", chapter: chapters.Keys.FirstOrDefault()).SearchResult)
{
    Console.WriteLine($"Post {post.NS3420Code} {post.Name}: {post.Price} per {post.UnitName}");
}
foreach (var resource in repository.SearchResource("48x198").SearchResult)
{
    Console.WriteLine($"Resource {resource.NobbNumber} {resource.Name}: {resource.Price} per {resource.UnitName}");
}
foreach (var found in repository.SearchBuildings(null, null).SearchResult)
{
    var building = repository.GetBuilding(found.Id);
    Console.WriteLine($"Building {building.Name}: {building.GrossArea} m2, {building.Elements.Count} element(s), {building.Accounts.Count} account(s)");
}
return 0;
