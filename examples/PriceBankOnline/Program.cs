using System;
using System.Linq;
using Qualeria.PriceBank.Client;

// Usage: PriceBankOnline <serviceUrl> <credential>
if (args.Length != 2)
{
    Console.Error.WriteLine("Usage: PriceBankOnline <serviceUrl> <credential>");
    return 1;
}

var repository = new OnlinePriceBankRepository { ConnectionInfo = args[0], Credentials = args[1] };
var groups = repository.SearchElementGroups("vegg");
Console.WriteLine($"Element groups matching 'vegg': {groups.TotalResult}");
foreach (var group in groups.SearchResult)
{
    Console.WriteLine($"  {group.Number} {group.Name} ({group.BuildingPartCode} {group.BuildingPartName})");
    var main = repository.GetMainAlternativeForGroup(group.Id);
    Console.WriteLine($"  main alternative: {main.Number} {main.Name}");
}
var posts = repository.SearchPost("vegg");
foreach (var post in posts.SearchResult)
{
    var full = repository.GetPostWithResources(post.Id);
    Console.WriteLine($"Post {full.NS3420Code} {full.Name}: {full.Price} per {full.UnitName}, {full.Resources.Count} resource(s)");
}
foreach (var resource in repository.SearchResource("48x198").SearchResult)
{
    Console.WriteLine($"Resource {resource.NobbNumber} {resource.Name}: {resource.Price}");
}
var building = repository.SearchBuildings(null, null).SearchResult.FirstOrDefault();
if (building != null)
{
    var full = repository.GetBuilding(building.Id);
    Console.WriteLine($"Building {full.Name}: {full.GrossArea} m2, {full.Elements.Count} element(s)");
}

var mro = new OnlinePriceBankMroRepository { ConnectionInfo = args[0], Credentials = args[1] };
foreach (var task in mro.SearchTasks("vinduer", null, null, 0, 20).SearchResult)
{
    Console.WriteLine($"Task {task.Name} every {task.NormalFrequency} years");
}
foreach (var standard in mro.GetStandards())
{
    Console.WriteLine($"Standard {standard.Name}");
}

var checkLists = new OnlinePriceBankCheckListRepository { ConnectionInfo = args[0], Credentials = args[1] };
foreach (var item in checkLists.SearchCheckLists(args[1], "kontroller").SearchResult)
{
    Console.WriteLine($"Checklist item {item.MainGroup}: {item.CheckListItemName}");
}
return 0;
