using PriceBank.Tests;
using Qualeria.PriceBank.Contracts;

namespace Qualeria.PriceBank.Tests;

[Collection("nordic")]
public class NordicPriceBankRepositoryTests(NordicStandIn standIn)
{
    private static readonly Guid Group = Guid.Parse("e6000000-0000-0000-0000-000000000001");
    private static readonly Guid Element = Guid.Parse("e0000000-0000-0000-0000-000000000010");
    private static readonly Guid Post = Guid.Parse("90000000-0000-0000-0000-000000000001");
    private static readonly Guid Resource1 = Guid.Parse("d0000000-0000-0000-0000-000000000001");
    private static readonly Guid Chapter = Guid.Parse("c0000000-0000-0000-0000-000000000001");
    private static readonly Guid Milestone = Guid.Parse("a0000000-0000-0000-0000-000000000001");
    private static readonly Guid Part = Guid.Parse("b0000000-0000-0000-0000-000000000023");

    private static readonly ClassificationConfig Config = new()
    {
        ProductIdentifierType = "Nobb", PostClassificationType = "NS3420", MilestoneType = "Milestone", ChapterType = "Chapter",
        BuildingPartType = "NS3451", ResourceType = "ResourceType", ElementClassificationType = "Bim",
        UValueType = "dac537b5-62ce-4f0f-acf6-6330f99089c2", FireclassType = "2c149d20-008a-484d-9fd1-d53d35769b2f", SoundReductionType = "82efa9ca-0c7f-43b6-bdb4-ba02fe844154",
    };

    private NordicPriceBankRepository Repository(bool fakeGroups = false) => new("demo", "s3cr:et", standIn.Url, Config, new ClassificationTranslator(
        new Dictionary<Guid, (Guid, string, string)> { [Chapter] = (Chapter, "L", "L") },
        new Dictionary<Guid, (Guid, string, string)> { [Milestone] = (Milestone, "M1", "Råbygg") },
        new Dictionary<Guid, (Guid, string, string)> { [Part] = (Part, "23", "Yttervegger") }), fakeGroups);

    [Fact]
    public void Repository_ReturnsConvertedContracts()
    {
        var repository = Repository();

        var building = repository.GetBuilding(Guid.Parse("bb000000-0000-0000-0000-000000000001"));
        Assert.Equal(("Enebolig", 160d, 2d), (building.Name, building.GrossArea, building.NumberOfFloors));
        Assert.Equal("23", Assert.Single(building.Accounts).BuildingPart.Code);
        Assert.Equal((120d, 1450m, Element), (building.Elements[0].Amount, building.Elements[0].UnitPrice, building.Elements[0].Element.Id));
        Assert.Equal(new byte[] { 4, 5, 6 }, repository.GetBuildingSketch(building.Id).SketchBytes);
        Assert.Equal(1, repository.SearchBuildings("bolig", "111").TotalResult);

        Assert.Equal(["23"], repository.GetBuildingParts().Select(p => p.Code));
        Assert.Equal((Chapter, "L", "Mur- og betongarbeider"), repository.GetChapters().Select(c => (c.Id, c.Code, c.Name)).Single());
        Assert.Equal("Råbygg", Assert.Single(repository.GetMilestones()).Name);
        Assert.Equal("MAT", Assert.Single(repository.GetResourceTypes()).Code);

        var element = repository.GetElement(Element);
        Assert.Equal(("23.110", "Yttervegger", "231", 1450m), (element.Number, element.BuildingPart.Name, element.NS8360Code, element.UnitPrice));
        Assert.Equal(2, repository.GetPostsForElement(Element).Count);
        Assert.Equal(new byte[] { 1, 2, 3 }, repository.GetElementSketch(Element).SketchBytes);

        var post = repository.GetPostWithResources(Post);
        Assert.Equal(("NB2.1113A", "L", "Råbygg"), (post.NS3420Code, post.ChapterCode, post.MilestoneName));
        Assert.Equal(136m, Assert.Single(post.Resources).Price);
        Assert.Single(repository.GetPostsWithResources([Post]));
        Assert.Equal(("1001", 42.5m), (repository.GetResource(Resource1).NobbNumber, repository.GetResource(Resource1).Price));
        Assert.Equal(2, repository.GetResources([Resource1, Guid.Parse("d0000000-0000-0000-0000-000000000002")]).Count);
        Assert.Equal(3, repository.GetEquivalentProducts(Resource1).Count());
        Assert.Equal(2, repository.GetEquivalentProducts("1002").Count());
        Assert.Throws<NotSupportedException>(() => repository.GetTenants());
        Assert.Throws<NotSupportedException>(() => repository.GetTenant("default"));
    }

    [Fact]
    public void Searches_TypedAndDictionaryForms_TranslateClassificationNames()
    {
        var repository = Repository();

        var group = Assert.Single(repository.SearchElementGroups("vegg", BuildingType.Construction, Part, null, null, "EI30").SearchResult);
        Assert.Equal((Group, "23", "Yttervegger", "0.18"), (group.Id, group.BuildingPartCode, group.BuildingPartName, group.DynamicProperties[0].Value));
        Assert.Empty(repository.SearchElementGroups(null, BuildingType.Rehab).SearchResult);
        Assert.Single(repository.SearchElementGroups("vegg", new Dictionary<string, string> { ["BuildingPartId"] = Part.ToString(), ["BuildingType"] = "Construction", ["FireClass"] = "EI30" }).SearchResult);
        Assert.Empty(repository.SearchElementGroups("vegg", new Dictionary<string, string> { ["FireClass"] = "EI60" }).SearchResult);

        Assert.Equal(Element, Assert.Single(Repository(fakeGroups: true).SearchElementGroups("vegg", buildingPart: Part).SearchResult).Id);

        var post = Assert.Single(repository.SearchPost("vegg", chapter: Chapter, milestone: Milestone).SearchResult);
        Assert.Equal((Post, "NB2.1113A", 480m), (post.Id, post.NS3420Code, post.Price));
        Assert.Single(repository.SearchPost(null, new Dictionary<string, string> { ["MilestoneId"] = Milestone.ToString(), ["NSCode"] = "NB2.1113A" }).SearchResult);
        Assert.Empty(repository.SearchPost(null, new Dictionary<string, string> { ["NSCode"] = "AB1" }).SearchResult);

        var resource = Assert.Single(repository.SearchResource(null, "1001").SearchResult);
        Assert.Equal((Resource1, "1001", 42.5m), (resource.Id, resource.NobbNumber, resource.Price));
        Assert.Equal(2, repository.SearchResource(null, new Dictionary<string, string> { ["Dimension"] = "48x198" }).TotalResult);
    }

    [Fact]
    public void Groups_MainAlternativeEndsInZero_MatrixAndFakeGroups()
    {
        var repository = Repository();

        Assert.Equal("23.110", repository.GetMainAlternativeForGroup(Group).Number);
        var group = repository.GetElementGroupWithAlternativesAndChildren(Group);
        Assert.Equal(("0.18", "EI30", 2), (group.UValue, group.FireClass, group.Elements.Count));
        Assert.Equal(["200", "250"], group.Matrix.HeaderRow.Columns.Select(c => c.DisplayText));
        Assert.Equal([Element, Guid.Empty], group.Matrix.Rows[0].Columns.Select(c => c.ElementID));

        var fake = Repository(fakeGroups: true).GetElementGroupWithAlternativesAndChildren(Element);
        Assert.Equal((Element, "Yttervegg 200 mm", null), (fake.Id, Assert.Single(fake.Elements).Name, fake.Matrix));

        standIn.Data.ElementGroups[0].Alternatives[0].Number = "23.120";
        try
        {
            Assert.Throws<InvalidOperationException>(() => repository.GetMainAlternativeForGroup(Group));
        }
        finally
        {
            standIn.Data.ElementGroups[0].Alternatives[0].Number = "23.111";
        }
    }

    [Fact]
    public void Conversions_PostPriceTimesAmount_NineFactors_InternalIdFirst()
    {
        var element = Repository().GetElement(Element);

        var posts = element.Posts.OrderBy(p => p.Order).ToList();
        Assert.Equal((95m, 380m), (posts[0].UnitPrice, posts[0].Price));
        Assert.Equal((480m, 960m), (posts[1].UnitPrice, posts[1].Price));
        Assert.Equal([1.1, 1.5, 1.9], new[] { element.AdjustmentFactor.Factor1, element.AdjustmentFactor.Factor5, element.AdjustmentFactor.Factor9 });

        standIn.Data.Elements[0].InternalId = "e0000000-0000-0000-0000-0000000000ff";
        try
        {
            Assert.Equal(Guid.Parse("e0000000-0000-0000-0000-0000000000ff"), Repository().GetElement(Element).Id);
        }
        finally
        {
            standIn.Data.Elements[0].InternalId = Element.ToString();
        }
    }

    [Fact]
    public void Items_ElementFromMainAlternative_PostsInOrder_AdjustmentFactors()
    {
        var item = new ElementItem(Repository(), Group, BuildingType.Construction);
        item.Initialize();

        Assert.True(item.IsInitialized);
        Assert.Equal((Element, 1450m, "m2"), (item.ID.Value, item.UnitPrice, item.UnitName));
        Assert.Equal([(1, "PK1.1", 4d), (2, "NB2.1113A", 2d)], item.Posts.Select(p => (p.Order, p.Post.NS3420Code, p.Amount)));
        var resource = Assert.Single(new PostItem { Post = Repository().GetPostWithResources(Post) }.Resources);
        Assert.Equal(Resource1, resource.Resource.Id);

        Assert.Equal(new AdjustmentFactorItem { Amount = 10, Factor = 1 }, new AdjustmentFactorItem { Amount = 10, Factor = 2 });
        Assert.NotEqual(new AdjustmentFactorItem { Amount = 10 }, new AdjustmentFactorItem { Amount = 5 });
        Assert.Equal(1.4, DefaultAdjustmentFactors.GetDefaultItems("m²").Last().Factor);
        Assert.Equal(1.35, DefaultAdjustmentFactors.GetDefaultItems("m").Last().Factor);
        Assert.Equal(9, DefaultAdjustmentFactors.GetDefaultItems(null).Count());
    }
}
