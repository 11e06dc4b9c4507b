using System.Net;
using Microsoft.AspNetCore.Builder;
using OnlinePriceBank;
using Qualeria.PriceBank.Client;
using Qualeria.PriceBank.Contracts;
using RestSharp;

namespace Qualeria.PriceBank.Client.Tests;

/// <summary>Runs the online price bank stand-in on the sample catalogue and records each request it gets.</summary>
public sealed class StandIn : IAsyncLifetime
{
    private WebApplication _app = null!;
    public Catalogue Data { get; } = OnlinePriceBankService.Load("catalogue.json");
    public List<string> Requests { get; } = [];
    public string Url => _app.Urls.First();

    public async System.Threading.Tasks.Task InitializeAsync()
    {
        _app = OnlinePriceBankService.Create(Data, "secret");
        _app.Use(async (context, next) =>
        {
            lock (Requests) Requests.Add($"{context.Request.Path}{context.Request.QueryString} ids={context.Request.Headers["ids"]}");
            await next();
        });
        await _app.StartAsync();
    }

    public async System.Threading.Tasks.Task DisposeAsync() => await _app.DisposeAsync();
}

public class OnlinePriceBankTests(StandIn standIn) : IClassFixture<StandIn>
{
    private static readonly Guid Group = Guid.Parse("e6000000-0000-0000-0000-000000000001");
    private static readonly Guid Element = Guid.Parse("e0000000-0000-0000-0000-000000000010");
    private static readonly Guid Post = Guid.Parse("90000000-0000-0000-0000-000000000001");
    private static readonly Guid Resource1 = Guid.Parse("d0000000-0000-0000-0000-000000000001");
    private static readonly Guid Building = Guid.Parse("bb000000-0000-0000-0000-000000000001");
    private static readonly Guid Standard = Guid.Parse("5a000000-0000-0000-0000-000000000001");
    private static readonly Guid Effort = Guid.Parse("ef000000-0000-0000-0000-000000000001");

    private OnlinePriceBankRepository Repository(string cred = "secret") => new() { ConnectionInfo = standIn.Url, Credentials = cred };

    private List<string> RequestsDuring(Action action)
    {
        lock (standIn.Requests) standIn.Requests.Clear();
        action();
        lock (standIn.Requests) return standIn.Requests.ToList();
    }

    [Fact]
    public void Repository_SearchesAndLooksUpTheCatalogue()
    {
        var repository = Repository();

        var groups = repository.SearchElementGroups("bindingsverk", BuildingType.Construction);
        Assert.Equal(Group, Assert.Single(groups.SearchResult).Id);
        Assert.Equal("Yttervegger", groups.SearchResult[0].BuildingPartName);
        Assert.Equal(Group, repository.SearchElementGroups("vegg", new Dictionary<string, string> { ["BuildingPartId"] = "b0000000-0000-0000-0000-000000000023", ["BuildingType"] = "Construction" }).SearchResult[0].Id);
        Assert.Empty(repository.SearchElementGroups("vegg", new Dictionary<string, string> { ["BuildingType"] = "Demolition" }).SearchResult);
        Assert.Equal("Bindingsverk yttervegg", Assert.Single(repository.SearchPost("vegg", nscode: "NB2").SearchResult).Name);
        Assert.Equal("Riving av vegg", Assert.Single(repository.SearchPost(null, new Dictionary<string, string> { ["BuildingType"] = "Demolition" }).SearchResult).Name);
        Assert.Equal(2, repository.SearchResource(null, new Dictionary<string, string> { ["Dimension"] = "48x198" }).TotalResult);
        Assert.Single(repository.SearchResource(null, new Dictionary<string, string> { ["ResourceTypeId"] = "7e000000-0000-0000-0000-000000000001", ["Nobb"] = "1001" }).SearchResult);
        Assert.Equal("Enebolig", Assert.Single(repository.SearchBuildings("bolig", null).SearchResult).Name);
        var coded = Assert.Single(repository.SearchBuildings(null, "131").SearchResult);
        Assert.Equal(("Rekkehus", "131"), (coded.Name, coded.NS3457Code));

        var element = repository.GetElement(Element);
        Assert.Equal("Bindingsverk yttervegg", Assert.Single(element.Posts).Post.Name);
        Assert.Equal("0.18", Assert.Single(element.DynamicProperties).Value);
        Assert.Equal("Yttervegger bindingsverk", repository.GetElementGroup(Group).Name);
        Assert.Equal(2, repository.GetElementGroupWithAlternativesAndChildren(Group).Elements.Count);
        Assert.Equal("23.110", repository.GetMainAlternativeForGroup(Group).Number);
        Assert.Equal(new byte[] { 1, 2, 3 }, repository.GetElementSketch(Element).SketchBytes);
        Assert.Equal(new byte[] { 1, 2, 3 }, repository.GetBuildingSketch(Building).SketchBytes);
        Assert.Single(repository.GetPostsForElement(Element));
        Assert.Equal("NB2.1113A", repository.GetPost(Post).NS3420Code);
        Assert.Equal(Resource1, Assert.Single(repository.GetPostWithResources(Post).Resources).Resource.Id);
        Assert.Equal(2, repository.GetPostsWithResources([Post, Guid.Parse("90000000-0000-0000-0000-000000000002")]).Count);
        Assert.Equal(42.5m, repository.GetResource(Resource1).Price);
        Assert.Equal("MAT", Assert.Single(repository.GetResourceTypes()).Code);
        Assert.Equal("Trelast", Assert.Single(repository.GetResourceGroups()).Name);
        Assert.Equal("L", Assert.Single(repository.GetChapters()).Code);
        Assert.Equal("Råbygg", Assert.Single(repository.GetMilestones()).Name);
        Assert.Equal("23", Assert.Single(repository.GetBuildingParts()).Code);
        Assert.Equal("Drift", Assert.Single(repository.GetAccounts()).Name);
        Assert.Equal("1002", Assert.Single(repository.GetEquivalentProducts(Resource1)).NobbNumber);
        Assert.Equal("1001", Assert.Single(repository.GetEquivalentProducts("1002")).NobbNumber);
        Assert.Equal(1450m, Assert.Single(repository.GetBuilding(Building).Elements).UnitPrice);
        Assert.Equal(["default", "north"], repository.GetTenants().Select(t => t.Name));
        Assert.Equal(new DateTime(2024, 5, 1, 12, 30, 0), repository.GetTenant(null).Date);
    }

    [Fact]
    public void MroRepository_ReturnsMaintenanceData()
    {
        var mro = new OnlinePriceBankMroRepository { ConnectionInfo = standIn.Url, Credentials = "secret" };

        Assert.Equal("Drift", Assert.Single(mro.GetAccounts()).Name);
        Assert.Equal("Male vinduer", Assert.Single(mro.GetTasks()).Name);
        Assert.Single(mro.SearchTasks("vinduer", Guid.Parse("b0000000-0000-0000-0000-000000000023"), null, 0, 20).SearchResult);
        Assert.Empty(mro.SearchTasks(null, null, Guid.Empty, 0, 20).SearchResult);
        Assert.Equal(35.5m, mro.GetMroForElement(Element).TotalYearlyCost);
        Assert.Equal(12000m, mro.GetMroForBuilding(Building, Standard, Effort).TotalYearlyCost);
        Assert.Equal(12000m, mro.GetMroBuilding(Building, Effort).NormalStandard.TotalYearlyCost);
        Assert.Equal("Vindu", Assert.Single(mro.GetMaintenanceObjects()).Name);
        Assert.Equal("Normal", Assert.Single(mro.GetStandards()).Name);
        Assert.Equal("Lav", Assert.Single(mro.GetEfforts()).Name);
        Assert.Single(mro.SearchBuildings("Enebolig", null).SearchResult);
    }

    [Fact]
    public void CheckListRepository_SearchesAndReadsElementCheckList()
    {
        var checkLists = new OnlinePriceBankCheckListRepository { ConnectionInfo = standIn.Url, Credentials = "wrong" };

        Assert.Equal("Kontroller takrenner", Assert.Single(checkLists.SearchCheckLists("secret", "kontroller", "Tak").SearchResult).CheckListItemName);
        Assert.Equal("Bindingsverk yttervegg", Assert.Single(checkLists.GetElementCheckList("secret", Element).CheckListItems).PostName);
    }

    [Fact]
    public void Filters_BlankLeftOut_PagingAlwaysSent_UValueCommaAsPoint()
    {
        var repository = Repository();
        ElementGroupSearchResult result = null!;

        var requests = RequestsDuring(() => result = repository.SearchElementGroups(" ", uvalue: "0,18", fireclass: "", startIndex: 0, amount: 5));

        Assert.Equal("/searchElements?uvalue=0.18&startIndex=0&pageSize=5 ids=", Assert.Single(requests));
        Assert.Single(result.SearchResult);
        Assert.Empty(repository.SearchPost(null, startIndex: 1, amount: 1).SearchResult.Skip(1));
        Assert.Equal(2, repository.SearchPost(null, startIndex: 1, amount: 1).TotalResult);
    }

    [Fact]
    public void Ids_GoInHeader_InBatchesOfHundred_EmptyResourceTypeDropped()
    {
        var repository = Repository();
        var ids = Enumerable.Range(0, 150).Select(_ => Guid.NewGuid()).Append(Resource1).ToList();

        var requests = RequestsDuring(() => Assert.Equal(Resource1, Assert.Single(repository.GetResources(ids)).Id));

        Assert.Equal([100, 51], requests.Select(r => r.Split("ids=")[1].Split(',').Length));
        Assert.Empty(RequestsDuring(() => Assert.Empty(repository.GetResources([]))));
        Assert.DoesNotContain("resourceType", Assert.Single(RequestsDuring(() => repository.SearchResource(resourceTypeId: Guid.Empty))));
    }

    [Fact]
    public void Failures_SurfaceAsRecordedException()
    {
        var unknown = Assert.Throws<HttpRequestException>(() => Repository().GetResource(Guid.NewGuid()));
        Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
        var refused = Assert.Throws<HttpRequestException>(() => Repository("wrong").GetChapters());
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
        Assert.Throws<HttpRequestException>(() => new OnlinePriceBankMroRepository { ConnectionInfo = standIn.Url, Credentials = "wrong" }.GetStandards());
        Assert.Equal(HttpStatusCode.Unauthorized, Assert.Throws<HttpRequestException>(() => Repository("wrong").GetResources([Resource1])).StatusCode);

        // A failure is not reported again after a later request on the same query object succeeds.
        var query = new ResourceQueries(standIn.Url);
        query.GetResource("secret", Guid.NewGuid());
        Assert.NotNull(query.LastException);
        query.GetResource("secret", Resource1);
        Assert.Null(query.LastException);
    }

    [Fact]
    public void SimpleJsonSerializer_ReadsByteArraysBothWays_AndDates()
    {
        var serializer = new SimpleJsonSerializer();
        RestResponse Body(string json) => new(new RestRequest()) { Content = json };

        Assert.Equal(new byte[] { 1, 2, 3 }, serializer.Deserialize<Sketch>(Body("""{"SketchBytes":[1,2,3]}""")).SketchBytes);
        Assert.Equal(new byte[] { 1, 2, 3 }, serializer.Deserialize<Sketch>(Body("""{"SketchBytes":"AQID"}""")).SketchBytes);
        Assert.Equal(new DateTime(2024, 5, 1, 12, 30, 0), serializer.Deserialize<Tenant>(Body("""{"Date":"2024-05-01T12:30:00"}""")).Date);
        Assert.Contains("\"2024-05-01T12:30:00.0000000\"", serializer.Serialize(new Tenant { Date = new DateTime(2024, 5, 1, 12, 30, 0) }));
    }
}
