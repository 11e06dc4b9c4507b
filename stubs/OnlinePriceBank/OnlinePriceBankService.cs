// Stand-in for the online price bank REST service that Qualeria.PriceBank.Client calls: every route the
// query classes use, answered from a Catalogue. PascalCase JSON, enums as numbers, a "cred" header check.
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Qualeria.PriceBank.Contracts;

namespace OnlinePriceBank;

public static class OnlinePriceBankService
{
    public static readonly JsonSerializerOptions Json = new() { PropertyNamingPolicy = null, PropertyNameCaseInsensitive = true };

    public static Catalogue Load(string file) => JsonSerializer.Deserialize<Catalogue>(File.ReadAllText(file), Json)!;

    /// <summary>Builds the service on url (port 0 picks a free port); call StartAsync and read Urls.</summary>
    public static WebApplication Create(Catalogue data, string credential, string url = "http://127.0.0.1:0")
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
        var app = builder.Build();
        app.Use(async (context, next) =>
        {
            if (context.Request.Headers["cred"] != credential)
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
            else
                await next();
        });

        app.MapGet("/searchBuildings", (HttpRequest r) => Page(r, data.Buildings.Where(b => Contains(b.Name, r, "searchText") && Equal(b.NS3457Code, r, "ns3457Code")),
            (list, total) => new BuildingSearchResult { SearchResult = list.Select(Copy<BuildingShort>).ToList(), TotalResult = total }));
        app.MapGet("/Buildings/{id:guid}", (Guid id) => Found(data.Buildings.FirstOrDefault(b => b.Id == id)));
        app.MapGet("/Buildings/{id:guid}/Sketch", (Guid id) => Found(SketchOf(data, data.Buildings.FirstOrDefault(b => b.Id == id)?.SketchId)));
        app.MapGet("/Buildings/{buildingId}/Mro/Effort/{effortId}", (string buildingId, string effortId) => Found(data.MroBuildings.GetValueOrDefault($"{buildingId}/{effortId}")));
        app.MapGet("/Buildings/{buildingId}/Mro/Standard/{standardId}/Effort/{effortId}", (string buildingId, string standardId, string effortId) =>
            Found(data.Mro.GetValueOrDefault($"{buildingId}/{standardId}/{effortId}")));

        app.MapGet("/CheckListItems", (HttpRequest r) => Page(r, data.CheckListItems.Where(c => Contains(c.CheckListItemName, r, "searchText") && Equal(c.MainGroup, r, "mainGroup")),
            (list, total) => new CheckListSearchResult { SearchResult = list, TotalResult = total }));
        app.MapGet("/ElementCheckList/{id:guid}", (Guid id) => Found(data.ElementCheckLists.FirstOrDefault(c => c.Element?.Id == id)));

        app.MapGet("/searchElements", (HttpRequest r) => Page(r, data.ElementGroups.Where(g => Contains(g.Name, r, "searchText")
                && Equal(g.BuildingType.ToString(), r, "buildingType") && Equal(g.BuildingPart?.Id.ToString(), r, "buildingPart")
                && (r.Query["ns8360Code"].Count == 0 || g.Elements.Any(e => Equal(e.NS8360Code, r, "ns8360Code")))
                && Equal(g.UValue, r, "uvalue") && Equal(g.FireClass, r, "fireclass") && Equal(g.SoundReduction, r, "soundreduction")
                && (r.Query["keywords"].Count == 0 || g.Elements.Any(e => Contains(e.Keywords, r, "keywords")))),
            (list, total) => new ElementGroupSearchResult
            {
                SearchResult = list.Select(g => { var s = Copy<ElementGroupShort>(g); s.BuildingPartCode = g.BuildingPart?.Code; s.BuildingPartName = g.BuildingPart?.Name; return s; }).ToList(),
                TotalResult = total,
            }));
        app.MapGet("/ElementGroups/{id:guid}", (Guid id) => Found<ElementGroup>(data.ElementGroups.FirstOrDefault(g => g.Id == id)));
        app.MapGet("/ElementGroupWithAlternativesAndPosts/{id:guid}", (Guid id) => Found(data.ElementGroups.FirstOrDefault(g => g.Id == id)));
        app.MapGet("/MainElementForGroup/{id:guid}", (Guid id) =>
        {
            var elements = data.ElementGroups.FirstOrDefault(g => g.Id == id)?.Elements;
            return Found(elements?.FirstOrDefault(e => e.Number?.EndsWith('0') == true) ?? elements?.FirstOrDefault());
        });
        app.MapGet("/ElementWithChildren/{id:guid}", (Guid id) => Found(data.Elements.FirstOrDefault(e => e.Id == id)));
        app.MapGet("/Elements/{id:guid}", (Guid id) => Found<Element>(data.Elements.FirstOrDefault(e => e.Id == id)));
        app.MapGet("/Elements/{id:guid}/Posts", (Guid id) => Found(data.Elements.FirstOrDefault(e => e.Id == id)?.Posts));
        app.MapGet("/Elements/{id:guid}/Sketch", (Guid id) => Found(SketchOf(data, data.Elements.FirstOrDefault(e => e.Id == id)?.SketchID)));
        app.MapGet("/Elements/{id}/Mro", (string id) => Found(data.Mro.GetValueOrDefault(id)));

        app.MapGet("/Chapters", () => data.Chapters);
        app.MapGet("/Milestones", () => data.Milestones);
        app.MapGet("/BuildingParts", () => data.BuildingParts);
        app.MapGet("/Accounts", () => data.Accounts);
        app.MapGet("/Tasks", () => data.Tasks);
        app.MapGet("/Standards", () => data.Standards);
        app.MapGet("/Efforts", () => data.Efforts);
        app.MapGet("/MaintenanceObjects", () => data.MaintenanceObjects);
        app.MapGet("/Tenants", () => data.Tenants);
        app.MapGet("/Tenant/{name}", (string name) => Found(data.Tenants.FirstOrDefault(t => t.Name == name)));
        app.MapGet("/ResourceTypes", () => data.ResourceTypes);
        app.MapGet("/ResourceGroups", () => data.ResourceGroups);

        app.MapGet("/searchPosts", (HttpRequest r) => Page(r, data.Posts.Where(p => Contains(p.Name, r, "searchText") && Equal(p.WorkType?.ToString(), r, "buildingType")
                && (r.Query["nscode"].Count == 0 || p.NS3420Code?.StartsWith(r.Query["nscode"]!, StringComparison.OrdinalIgnoreCase) == true)
                && Equal(p.Dimension, r, "dimension") && Equal(p.ChapterID?.ToString(), r, "chapter") && Equal(p.MilestoneId?.ToString(), r, "milestone")
                && Contains(p.Keywords, r, "keywords")),
            (list, total) => new PostSearchResult { SearchResult = list.Select(Copy<PostShort>).ToList(), TotalResult = total }));
        app.MapGet("/PostWithResources/{id:guid}", (Guid id) => Found(data.Posts.FirstOrDefault(p => p.Id == id)));
        app.MapGet("/Posts/{id:guid}", (Guid id) => Found<Post>(data.Posts.FirstOrDefault(p => p.Id == id)));
        app.MapGet("/PostsWithResources", (HttpRequest r) => Ids(r).Select(id => data.Posts.FirstOrDefault(p => p.Id == id)).OfType<PostWithResouces>().ToList());

        app.MapGet("/searchResources", (HttpRequest r) => Page(r, data.Resources.Where(x => Contains(x.Name, r, "searchText") && Equal(x.NobbNumber, r, "nobb")
                && Equal(x.NrfNumber, r, "nrf") && Equal(x.EfoNumber, r, "efo") && Equal(x.Dimension, r, "dimension") && Contains(x.Keywords, r, "keywords")
                && (r.Query["resourceType"].Count == 0 || data.ResourceTypes.Any(t => t.Id.ToString() == r.Query["resourceType"] && t.Code == x.ResourceTypeCode))),
            (list, total) => new ResourceSearchResult { SearchResult = list.Select(Copy<ResourceShort>).ToList(), TotalResult = total }));
        app.MapGet("/Resources/{id:guid}", (Guid id) => Found(data.Resources.FirstOrDefault(x => x.Id == id)));
        app.MapGet("/Resources", (HttpRequest r) => Ids(r).Select(id => data.Resources.FirstOrDefault(x => x.Id == id)).OfType<Resource>().ToList());
        // Equivalent resources are the others of the same resource group.
        app.MapGet("/EquivalentResourcesFromResouce/{id:guid}", (Guid id) => Equivalents(data, data.Resources.FirstOrDefault(x => x.Id == id)));
        app.MapGet("/EquivalentResourcesFromNobb/{nobb}", (string nobb) => Equivalents(data, data.Resources.FirstOrDefault(x => x.NobbNumber == nobb)));

        app.MapGet("/searchTasks", (HttpRequest r) => Page(r, data.Tasks.Where(t => Contains(t.Name, r, "searchText")
                && Equal(t.BuildingPartID?.ToString(), r, "buildingPart") && Equal(t.AccountID?.ToString(), r, "account")),
            (list, total) => new TaskSearchResult { SearchResult = list, TotalResult = total }));
        return app;
    }

    /// <summary>A filter that is absent from the query lets every item through.</summary>
    private static bool Equal(string? value, HttpRequest r, string name) =>
        r.Query[name].Count == 0 || string.Equals(value, r.Query[name], StringComparison.OrdinalIgnoreCase);

    private static bool Contains(string? value, HttpRequest r, string name) =>
        r.Query[name].Count == 0 || value?.Contains(r.Query[name]!, StringComparison.OrdinalIgnoreCase) == true;

    private static IResult Page<T, TResult>(HttpRequest r, IEnumerable<T> matches, Func<List<T>, int, TResult> result)
    {
        var all = matches.ToList();
        var start = int.Parse(r.Query["startIndex"].FirstOrDefault() ?? "0");
        var size = int.Parse(r.Query["pageSize"].FirstOrDefault() ?? "20");
        return Results.Json(result(all.Skip(start).Take(size).ToList(), all.Count), Json);
    }

    private static IEnumerable<Guid> Ids(HttpRequest r) =>
        r.Headers["ids"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse);

    private static IResult Found<T>(T? item) where T : class => item == null ? Results.NotFound() : Results.Json(item, Json);

    private static Sketch? SketchOf(Catalogue data, Guid? id) => data.Sketches.FirstOrDefault(s => s.ID == id);

    private static IResult Equivalents(Catalogue data, Resource? origin) => origin == null ? Results.NotFound()
        : Results.Json(data.Resources.Where(x => x.Id != origin.Id && x.ResourceGroupCode == origin.ResourceGroupCode).ToList(), Json);

    /// <summary>Fills a short form from the members it shares by name with the full item.</summary>
    private static T Copy<T>(object item) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(item, item.GetType(), Json), Json)!;
}
