// Stand-in for the Nordic price bank API that PriceBankService.Client.Queries calls, and for the identity
// server its TokenService asks for a token (discovery document, key set, client-credentials token endpoint).
// Every answer is computed from a Catalogue of the 002 models (camelCase JSON); API calls need the issued token.
using System.Globalization;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriceBankService.Models;
using PriceBankService.Models.Parameters;

namespace NordicPriceBank;

public class Catalogue
{
    public List<Building> Buildings { get; set; } = [];
    public List<ElementGroup> ElementGroups { get; set; } = [];
    public List<Element> Elements { get; set; } = [];
    public List<Post> Posts { get; set; } = [];
    public List<Resource> Resources { get; set; } = [];
    public List<Classification> Classifications { get; set; } = [];
    /// <summary>Sketch bytes by name, served without a token at /sketches/{name}.</summary>
    public Dictionary<string, byte[]> Sketches { get; set; } = [];
}

public static class NordicPriceBankService
{
    public static Catalogue Load(string file) => JsonConvert.DeserializeObject<Catalogue>(File.ReadAllText(file))!;

    /// <summary>Builds the service on url (port 0 picks a free port); call StartAsync and read Urls.</summary>
    public static WebApplication Create(Catalogue data, string clientId, string clientSecret, string url = "http://127.0.0.1:0")
    {
        var token = Guid.NewGuid().ToString("N");
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        var app = builder.Build();

        app.MapGet("/.well-known/openid-configuration", (HttpRequest r) =>
        {
            var authority = $"{r.Scheme}://{r.Host}";
            return Json(new { issuer = authority, token_endpoint = $"{authority}/connect/token", jwks_uri = $"{authority}/.well-known/openid-configuration/jwks" });
        });
        app.MapGet("/.well-known/openid-configuration/jwks", () => Json(new { keys = Array.Empty<object>() }));
        app.MapPost("/connect/token", async (HttpRequest r) =>
        {
            var form = await r.ReadFormAsync();
            var (id, secret) = ((string?)form["client_id"], (string?)form["client_secret"]);
            var basic = r.Headers.Authorization.ToString();
            if (basic.StartsWith("Basic "))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(basic[6..])).Split(':', 2);
                (id, secret) = (Uri.UnescapeDataString(pair[0].Replace('+', ' ')), Uri.UnescapeDataString(pair[1].Replace('+', ' ')));
            }
            if (form["grant_type"] != "client_credentials" || id != clientId || secret != clientSecret)
                return Results.Content("""{"error":"invalid_client"}""", "application/json", statusCode: 400);
            return Json(new { access_token = token, token_type = "Bearer", expires_in = 3600 });
        });
        app.MapGet("/sketches/{name}", (string name) => data.Sketches.TryGetValue(name, out var bytes) ? Results.Bytes(bytes, "image/png") : Results.NotFound());

        var api = app.MapGroup("").AddEndpointFilter(async (context, next) =>
            context.HttpContext.Request.Headers.Authorization == $"Bearer {token}" ? await next(context) : Results.Unauthorized());

        api.MapPost("/buildings/search", async (HttpRequest r) =>
        {
            var p = await Body<BuildingSearchParameters>(r);
            return Page(p, data.Buildings.Where(b => Matches(p.SearchString, b.Name) && Matches(p.Classifications, b.Classifications)), Copy<BuildingSearch>,
                (docs, count) => new BuildingSearchResult { Documents = docs, Count = count });
        });
        api.MapPost("/elementGroups/search", async (HttpRequest r) =>
        {
            var p = await Body<ElementGroupSearchParameters>(r);
            return Page(p, data.ElementGroups.Where(g => Matches(p.SearchString, g.Name, g.Number) && Matches(p.Classifications, g.Classifications) && Matches(p.DynamicProperties, g.DynamicProperties)),
                Copy<ElementGroupSearch>, (docs, count) => new ElementGroupSearchResult { Documents = docs, Count = count });
        });
        api.MapPost("/elements/search", async (HttpRequest r) =>
        {
            var p = await Body<ElementSearchParameters>(r);
            return Page(p, data.Elements.Where(e => Matches(p.SearchString, e.Name, e.Number) && Matches(p.Classifications, e.Classifications) && Matches(p.DynamicProperties, e.DynamicProperties)
                    && (p.Dimension == null || p.Dimension == e.Dimension) && (p.Number == null || p.Number == e.Number)),
                Copy<ElementSearch>, (docs, count) => new ElementSearchResult { Documents = docs, Count = count });
        });
        api.MapPost("/posts/search", async (HttpRequest r) =>
        {
            var p = await Body<PostSearchParameters>(r);
            return Page(p, data.Posts.Where(x => Matches(p.SearchString, x.Name) && Matches(p.Classifications, x.Classifications) && Matches(p.DynamicProperties, x.DynamicProperties)
                    && (p.Dimension == null || p.Dimension == x.Dimension)),
                Copy<PostSearch>, (docs, count) => new PostSearchResult { Documents = docs, Count = count });
        });
        api.MapPost("/resources/search", async (HttpRequest r) =>
        {
            var p = await Body<ResourceSearchParameters>(r);
            return Page(p, data.Resources.Where(x => Matches(p.SearchString, x.Name) && (p.Dimension == null || p.Dimension == x.Dimension)
                    && (p.Type == null || data.Classifications.Any(c => string.Equals(c.Id, p.Type, StringComparison.OrdinalIgnoreCase) && c.Code == x.TypeCode))
                    && (p.Identifiers ?? []).All(i => Identifiers(x).Any(c => string.Equals(c.Type, i.Type, StringComparison.OrdinalIgnoreCase) && c.Value == i.Value))),
                x => { var s = Copy<ResourceSearch>(x); s.Identifiers = Identifiers(x).ToList(); return s; },
                (docs, count) => new ResourceSearchResult { Documents = docs, Count = count });
        });

        MapLookups(api, "buildings", data.Buildings);
        MapLookups(api, "elementGroups", data.ElementGroups);
        MapLookups(api, "elements", data.Elements);
        MapLookups(api, "posts", data.Posts);
        MapLookups(api, "resources", data.Resources);
        api.MapGet("/classifications", () => Json(data.Classifications));
        api.MapGet("/classifications/type/{type}", (string type) => Json(data.Classifications.Where(c => string.Equals(c.Type, type, StringComparison.OrdinalIgnoreCase)).ToList()));
        return app;
    }

    /// <summary>GET kind/{id} and POST kind/many with an id array.</summary>
    private static void MapLookups<T>(RouteGroupBuilder api, string kind, List<T> items) where T : BaseModel
    {
        T? Find(string id) => items.FirstOrDefault(i => string.Equals(i.Id, id, StringComparison.OrdinalIgnoreCase) || string.Equals(i.InternalId, id, StringComparison.OrdinalIgnoreCase));
        api.MapGet($"/{kind}/{{id}}", (string id) => Find(id) is { } item ? Json(item) : Results.NotFound());
        api.MapPost($"/{kind}/many", async (HttpRequest r) => Json((await Body<List<string>>(r)).Select(Find).OfType<T>().ToList()));
    }

    private static bool Matches(string? searchString, params string?[] values) =>
        string.IsNullOrEmpty(searchString) || values.Any(v => v?.Contains(searchString, StringComparison.OrdinalIgnoreCase) == true);

    /// <summary>Each requested classification must be on the item, by code or by text.</summary>
    private static bool Matches(List<SearchClassification>? wanted, List<ClassificationConnection>? has) =>
        (wanted ?? []).All(w => (has ?? []).Any(c => string.Equals(c.Type, w.Type, StringComparison.OrdinalIgnoreCase) && (c.Code == w.Value || c.Text == w.Value)));

    /// <summary>Operator "le" compares numbers (at most the value); no operator means equal text.</summary>
    private static bool Matches(List<SearchDynamicProperty>? wanted, List<DynamicPropertyConnection>? has) =>
        (wanted ?? []).All(w => (has ?? []).Any(d => string.Equals(d.Id, w.Id, StringComparison.OrdinalIgnoreCase) && (w.Operator == "le"
            ? double.Parse(d.Value, CultureInfo.InvariantCulture) <= double.Parse(w.Value, CultureInfo.InvariantCulture)
            : d.Value == w.Value)));

    private static IEnumerable<IdentifierConnection> Identifiers(Resource resource) => (resource.Products ?? []).SelectMany(p => p.Identifiers ?? []);

    private static IResult Page<T, TDoc, TResult>(BaseSearchParameter p, IEnumerable<T> matches, Func<T, TDoc> document, Func<List<TDoc>, long, TResult> result)
    {
        var all = matches.ToList();
        return Json(result(all.Skip(p.Skip ?? 0).Take(p.Take ?? 20).Select(document).ToList(), all.Count));
    }

    private static async Task<T> Body<T>(HttpRequest r) => JsonConvert.DeserializeObject<T>(await new StreamReader(r.Body).ReadToEndAsync())!;

    private static IResult Json(object value) => Results.Content(JsonConvert.SerializeObject(value), "application/json");

    /// <summary>Fills a search document from the members it shares by name with the full item.</summary>
    private static T Copy<T>(object item) => JObject.FromObject(item).ToObject<T>()!;
}
