using System.Globalization;
using PriceBank.Tests;
using PriceBankService.Client.Queries;

namespace PriceBankService.Client.Queries.Tests;

[Collection("nordic")]
public class QueriesTests(NordicStandIn standIn)
{
    private const string Element = "e0000000-0000-0000-0000-000000000010";
    private const string Post = "90000000-0000-0000-0000-000000000001";
    private const string Resource = "d0000000-0000-0000-0000-000000000001";

    [Fact]
    public async Task Queries_SearchAndLookUpThroughTokenService()
    {
        var buildings = new BuildingQueries("demo", "s3cr:et", standIn.Url);
        var elements = new ElementQueries("demo", "s3cr:et");
        var posts = new PostQueries("demo", "s3cr:et");
        var resources = new ResourceQueries("demo", "s3cr:et");
        var misc = new MiscQueries("demo", "s3cr:et");

        Assert.Equal(1, (await buildings.SearchBuilding("bolig", "111")).Count);
        Assert.Equal(0, (await buildings.SearchBuilding(null, "999")).Count);
        var building = await buildings.GetBuilding(Guid.Parse("bb000000-0000-0000-0000-000000000001"));
        Assert.Equal("Enebolig", building.Name);
        Assert.Equal(new byte[] { 4, 5, 6 }, buildings.GetSketch(building.Images[0]));

        var groups = await elements.SearchElementGroups("vegg", WorkTypeCode.Construction, "23", null, 0.2, "EI30");
        Assert.Equal("23.11", Assert.Single(groups.Documents).Number);
        Assert.Equal(Element, Assert.Single((await elements.SearchElements(null, null, "200", "Yttervegger", "231")).Documents).Id);
        Assert.Equal(2, (await elements.GetElementGroup(Guid.Parse("e6000000-0000-0000-0000-000000000001"))).Alternatives.Count);
        var element = await elements.GetElement(Guid.Parse(Element));
        Assert.Equal(new byte[] { 1, 2, 3 }, elements.GetSketch(element.Images[0]));
        Assert.Single(await elements.GetElements([Guid.Parse(Element), Guid.NewGuid()]));
        Assert.Single(await elements.GetElements([Element]));
        Assert.Equal("Yttervegg 200 mm", (await elements.GetElement(Element)).Name);

        Assert.Equal(Post, Assert.Single((await posts.SearchPosts("vegg", null, "NB2.1113A", "48x198", "L", "Råbygg")).Documents).Id);
        Assert.Equal("Bindingsverk yttervegg", (await posts.GetPost(Guid.Parse(Post))).Name);
        Assert.Single(await posts.GetPosts([Guid.Parse(Post)]));
        Assert.Single(await posts.GetPosts([Post]));
        Assert.Equal(Post, (await posts.GetPost(Post)).Id);

        var hit = Assert.Single((await resources.SearchResources(null, "1001", "48x198")).Documents);
        Assert.Equal(["1001", "1002"], hit.Identifiers.Select(i => i.Value));
        Assert.Equal(2, (await resources.SearchResources("48x198")).Count);
        Assert.Equal(2, (await resources.SearchResources("48x198", resourceTypeId: Guid.Parse("7e000000-0000-0000-0000-000000000001"))).Count);
        Assert.Equal(0, (await resources.SearchResources("48x198", resourceTypeId: Guid.NewGuid())).Count);
        Assert.Equal(42.5m, (await resources.GetResource(Guid.Parse(Resource))).SuggestedPrice);
        Assert.Equal(2, (await resources.GetResources(["d0000000-0000-0000-0000-000000000002", Resource])).Count);
        Assert.Single(await resources.GetResources([Guid.Parse(Resource)]));
        Assert.Equal("Bindingsverk 48x198", (await resources.GetResource(Resource)).Name);

        Assert.Equal(5, (await misc.GetAllClassifications()).Count);
        Assert.Equal("L", Assert.Single(await misc.GetChapters()).Code);
        Assert.Equal("M1", Assert.Single(await misc.GetMilestones()).Code);
        Assert.Equal(["23", "231"], (await misc.GetBuildingParts()).Select(c => c.Code));
    }

    [Fact]
    public async Task Filters_OnlyNullLeftOut_WorkTypeByName_InvariantNumbers()
    {
        var elements = new ElementQueries("demo", "s3cr:et");
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("nb-NO");
        try
        {
            Assert.Equal(1, (await elements.SearchElementGroups(uValue: 0.18)).Count);
            Assert.Equal(0, (await elements.SearchElementGroups(uValue: 0.1)).Count);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        Assert.Equal(0, (await elements.SearchElementGroups(buildingPart: "")).Count);
        Assert.Equal(0, (await elements.SearchElementGroups(workType: WorkTypeCode.Rehab)).Count);
        Assert.Equal(1, (await elements.SearchElementGroups(workType: WorkTypeCode.Construction)).Count);
    }

    [Fact]
    public async Task Token_IsRequired_AndRefusedCredentialsThrow()
    {
        var refused = await Assert.ThrowsAsync<Exception>(() => new MiscQueries("demo", "wrong").GetChapters());
        Assert.Equal("invalid_client", refused.Message);
        await Assert.ThrowsAsync<Exception>(() => new MiscQueries(new QueryClient(new FixedToken("forged"))).GetChapters());
    }

    private sealed class FixedToken(string token) : ITokenService
    {
        public Task<string> GetToken() => Task.FromResult(token);
    }
}
