using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using System.Text.Json;
using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.Calculation.IO.Common.Pricing;
using Qualeria.SmartKalk.Common;
using Qualeria.SmartKalk.Common.Enums;
using Qualeria.SmartKalk.Common.IO;

// Usage: SmartKalk user <claim=value>...
//        SmartKalk load <file.sk5>
//        SmartKalk price <file.sk5> <candidates.json>
switch (args.FirstOrDefault())
{
    case "user":
        return User(args.Skip(1));
    case "load" when args.Length == 2:
        return Load(args[1]);
    case "price" when args.Length == 3:
        return await Price(args[1], args[2]);
    default:
        Console.Error.WriteLine("Usage: SmartKalk user <claim=value>... | load <file.sk5> | price <file.sk5> <candidates.json>");
        return 1;
}

static int User(IEnumerable<string> claims)
{
    // "role" and "name" stand for the identity's role and name claim types.
    var identity = new ClaimsIdentity(claims.Select(c => c.Split('=', 2)).Select(c => new Claim(c[0] switch
    {
        "role" => ClaimTypes.Role,
        "name" => ClaimTypes.Name,
        "sub" => ClaimTypes.NameIdentifier,
        _ => c[0],
    }, c[1])), "example");
    var user = new CurrentUserContext(new HttpContextAccessor { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(identity) } });
    Console.WriteLine($"Authenticated: {user.IsAuthenticated}");
    Console.WriteLine($"User name: {user.UserName}");
    Console.WriteLine($"Company: {user.TryGetCompanyId()?.ToString() ?? "(none)"}");
    Console.WriteLine($"Product codes: {string.Join(", ", user.ProductCodes)}");
    Console.WriteLine($"Qualeria administrator: {user.IsQualeriaAdministrator}, company administrator: {user.IsCompanyAdministrator}");
    foreach (var module in Enum.GetValues<SmartKalkModule>())
    {
        Console.WriteLine($"Module {module}: {user.HasModule(module)}");
    }
    return 0;
}

static int Load(string file)
{
    var (calculation, production, orders) = Sk4Helper.LoadSk5WithDocuments(file, false, null, Guid.Empty);
    Console.WriteLine($"Calculation {calculation.Id}");
    PrintItem(calculation.Root, 1, "");
    var documents = calculation.AllDocuments.Values.SelectMany(d => d).Count(d => d.CurrentDocumentVersion.Bytes != null)
        + calculation.AllDocumentLinks.Values.SelectMany(d => d).Count(d => d.Document.CurrentDocumentVersion.Bytes != null)
        + calculation.AllNobbLinks.Values.SelectMany(d => d).Count(d => d.NobbDoc?.Document.CurrentDocumentVersion.Bytes != null);
    Console.WriteLine($"Documents with bytes: {documents}");
    Console.WriteLine($"Production items: {production?.Items.Count ?? 0}, invoices: {production?.Invoices.Count ?? 0}, changes: {production?.Changes.Count ?? 0}");
    Console.WriteLine($"Orders: {orders?.Count() ?? 0}");
    return 0;
}

static async Task<int> Price(string file, string candidatesFile)
{
    var (calculation, _, _) = Sk4Helper.LoadSk5WithDocuments(file, false, null, Guid.Empty);
    var candidates = JsonSerializer.Deserialize<List<PriceCandidate>>(File.ReadAllText(candidatesFile), new JsonSerializerOptions(JsonSerializerDefaults.Web));
    // Applying a candidate sets the post's own unit cost to the candidate's price.
    var result = await new Ns3420AutoPricer(new CandidateFile(candidates)).PriceAsync(calculation,
        (post, candidate, _) => { post.UnitCost = (double)candidate.Price; return Task.FromResult(true); }, null, CancellationToken.None);
    Console.WriteLine($"Priced {result.Priced.Count} of {result.PostCount} NS 3420 posts");
    foreach (var priced in result.Priced)
    {
        Console.WriteLine($"  {priced.PostCode} <- {priced.CandidateNs3420Code} {priced.CandidateName} ({priced.Kind}), unit cost now {calculation.AllItems[priced.PostId].UnitCost}");
    }
    return 0;
}

static void PrintItem(FastItem item, double quantity, string indent)
{
    Console.WriteLine($"{indent}{item.Type} {item.Name} {(item as FastPost)?.Code} x {quantity}");
    foreach (var edge in item.OrderedOutEdges)
    {
        PrintItem(edge.Target, edge.Quantity, indent + "  ");
    }
}

/// <summary>
/// Price candidates read from a JSON file; a search returns those whose code starts with the searched code
/// up to its wildcards.
/// </summary>
sealed class CandidateFile(List<PriceCandidate> candidates) : INs3420PriceCandidateSource
{
    public Task<IReadOnlyList<PriceCandidate>> SearchByNsCodeAsync(string ns3420Code, CancellationToken cancellationToken) =>
        Task.FromResult<IReadOnlyList<PriceCandidate>>(candidates.Where(c => Ns3420CodeMatcher.IsMatch(c.Ns3420Code, ns3420Code) && c.Ns3420Code.Length >= ns3420Code.Length).ToList());
}
