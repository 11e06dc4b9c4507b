using System.Xml.Linq;
using Microsoft.Extensions.DependencyInjection;
using Ns3420.Tests;
using Qualeria.Calculation.Common;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Service;
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

namespace Qualeria.NS3420.Service.Tests;

public class Ns3420SelectionTests
{
    private readonly string _dataPath = Ns3420Edition.Write(Ns3420Edition.NewRoot(), "2024", withBookE: true);
    private readonly Ns3420CatalogService _catalog;
    private readonly Ns3420SelectionParser _parser;
    private readonly Ns3420SelectionComposer _composer;

    public Ns3420SelectionTests()
    {
        var options = new Ns3420Options { DataPath = _dataPath, Versions = [new NS3420Version { Name = "2024", Version = 2024 }] };
        var factory = new ServiceCollection().AddHttpClient().BuildServiceProvider().GetRequiredService<IHttpClientFactory>();
        _catalog = new Ns3420CatalogService(new Ns3420DataStore(factory, options), options);
        _parser = new Ns3420SelectionParser(_catalog);
        _composer = new Ns3420SelectionComposer(_catalog);
    }

    private Task<Ns3420ParsedStateDto> Parse(string? code, string? xml = null) => _parser.ParseAsync(new Ns3420ParseRequestDto("2024", code, xml), CancellationToken.None);

    private static Ns3420ComposeRequestDto Request(Ns3420ColumnSelectionDto[]? columns = null, Ns3420KeywordAnswerDto[]? keywords = null, Ns3420DemandDto[]? demands = null, string book = "F", string heading = "B1.2", string detail = "1AB") =>
        new("2024", book, heading, detail, columns ?? [new(0, "a2", "2", null), new(1, null, "3", null)], keywords ?? [new("Farge:", "Hvit")], demands != null, demands ?? []);

    private static IEnumerable<(int, string?, string?, string?)> Columns(Ns3420ParsedStateDto state) => state.Columns.Select(c => (c.ColumnIndex, c.SelectionGuid, c.Value, c.OtherText));

    [Fact]
    public async Task Catalog_LooksUpVersionsBooksHeadingsAndDetails()
    {
        var versions = await _catalog.GetVersionsAsync(CancellationToken.None);
        Assert.Equal(["2024"], versions.Revisions);
        Assert.Equal(["2024"], versions.LocalRevisions);
        Assert.Same(await _catalog.GetClientAsync("2024", CancellationToken.None), await _catalog.GetClientAsync("2024", CancellationToken.None));
        Assert.Equal(["F", "0", "1", "B", "BE"], (await _catalog.GetBooksAsync("2024", CancellationToken.None)).Select(b => b.Id));
        var heading = Assert.Single(await _catalog.GetHeadingsAsync("2024", "F", CancellationToken.None));
        Assert.Equal("B1.2", heading.Children[0].Children[0].Id);
        Assert.Equal(["1AB", "2"], (await _catalog.GetDetailHeadingsAsync("2024", "F", "B1.2", CancellationToken.None)).Select(d => d.Id));

        var detail = await _catalog.GetDetailHeadingAsync("2024", "F", "B1.2", "1AB", CancellationToken.None);
        Assert.Equal(("m2", "Måles i vegglivet"), (detail.Unit, detail.UnitRule));
        Assert.Equal(["Farge", "Andre krav"], detail.Keywords);
        Assert.Equal([("2", false), ("9", true)], detail.Columns[0].Options.Select(o => (o.Value, o.NeedsOtherText)));
        Assert.Equal((1, "Tykkelse"), (detail.Columns[1].Index, detail.Columns[1].Heading));
        Assert.Null(await _catalog.GetDetailHeadingAsync("2024", "F", "B1.2", "9", CancellationToken.None));
        Assert.Equal("Svill", Assert.Single(await _catalog.SearchAsync("2024", "svill", CancellationToken.None)).Text);

        var corrupt = Directory.CreateDirectory(Path.Combine(_dataPath, "2020")).FullName;
        File.WriteAllText(Path.Combine(corrupt, "Sources.xml"), "<Sources/>");
        File.WriteAllText(Path.Combine(corrupt, "NS3420_2020_F.mpk"), "");
        var failed = await Assert.ThrowsAsync<Ns3420CatalogException>(() => _catalog.GetClientAsync("2020", CancellationToken.None));
        Assert.Equal(Ns3420CatalogFailure.Corrupt, failed.Failure);
    }

    [Fact]
    public async Task Parse_BookHeadingAndDetailCodes()
    {
        Assert.Equal((true, "F", null), ((await Parse("F")).Resolved, (await Parse("F")).BookId, (await Parse("FZA")).HeadingId));
        Assert.Equal((true, "BE", "1", "1"), ((await Parse("BE11")).Resolved, (await Parse("BE11")).BookId, (await Parse("BE11")).HeadingId, (await Parse("BE11")).DetailId));
        Assert.Empty((await Parse("BE11")).Errors);
        Assert.Equal((true, "B1.2", null), ((await Parse("FB1.2")).Resolved, (await Parse("FB1.2")).HeadingId, (await Parse("FB1.2")).DetailId));

        var full = await Parse("FB1.2123");
        Assert.Equal((true, "1AB"), (full.Resolved, full.DetailId));
        Assert.Equal([(0, "a2", "2", null), (1, "b3", "3", null)], Columns(full));
        Assert.Equal("2", (await Parse("FB1.22")).DetailId);
        Assert.Equal([(0, null, null, null), (1, null, null, null)], Columns(await Parse("FB1.21AB")));
        Assert.Equal([(0, "a2", "2", null), (1, null, null, null)], Columns(await Parse("FB1.212B")));

        var partial = await Parse("FB1.2173");
        Assert.Equal((false, "1AB"), (partial.Resolved, partial.DetailId));
        Assert.Equal([(0, null, null, null), (1, null, null, null)], Columns(partial));
        Assert.Equal(new Ns3420ValidationErrorDto(Ns3420SelectionError.MatrixSelectionNotFound, "7"), Assert.Single(partial.Errors));
    }

    [Theory]
    [InlineData(null, Ns3420SelectionError.BookNotFound)]
    [InlineData("Q1", Ns3420SelectionError.InvalidCode)]
    [InlineData("FX1", Ns3420SelectionError.HeadingNotFound)]
    [InlineData("FB1.29", Ns3420SelectionError.DetailNotFound)]
    [InlineData("B1", Ns3420SelectionError.HeadingNotFound)]
    public async Task Parse_ErrorCases(string? code, Ns3420SelectionError error)
    {
        var state = await Parse(code);

        Assert.False(state.Resolved);
        Assert.Equal(error, Assert.Single(state.Errors).Error);
    }

    [Fact]
    public async Task Compose_BuildsCodeTextAndXml_ThatParsesBack()
    {
        var result = await _composer.ComposeAsync(Request(columns: [new(0, "stale-guid", "9", "Eik"), new(1, null, "3", null)],
            demands: [new("B", "Brann", "krav B"), new("0", null, "annet krav"), new("A", null, "krav A"), new("C", null, " ")]), CancellationToken.None);

        Assert.True(result.Success);
        Assert.Equal(("FB1.2193", "Stenderverk i yttervegg", "m2", "Måles i vegglivet"), (result.Code, result.Heading, result.Unit, result.Rule));
        Assert.Equal("""
            FB1.2193
            Stenderverk i yttervegg

            Måles i vegglivet

            Materiale: Eik
            Tykkelse: 198 mm
            Farge: Hvit

            Andre krav:
            krav A
            B) Brann
            krav B
            annet krav
            """.ReplaceLineEndings("\n"), result.DescriptionText!.ReplaceLineEndings("\n"));

        var parsed = await Parse(null, result.MefXml);
        Assert.Equal((true, "F", "B1.2", "1AB", true), (parsed.Resolved, parsed.BookId, parsed.HeadingId, parsed.DetailId, parsed.OtherDemandsYes));
        Assert.Equal([(0, "a9", "9", "Eik"), (1, "b3", "3", null)], Columns(parsed));
        Assert.Equal([new Ns3420KeywordAnswerDto("Farge", "Hvit")], parsed.Keywords);
        Assert.Equal([new Ns3420DemandDto("B", "Brann", "krav B"), new Ns3420DemandDto("0", null, "annet krav"), new Ns3420DemandDto("A", null, "krav A")], parsed.Demands);
    }

    [Fact]
    public async Task Compose_ReportsValidationErrors_AndStillBuildsCode()
    {
        var result = await _composer.ComposeAsync(Request(columns: [new(0, null, "9", " ")], keywords: [], demands: [new("Q", null, "krav")]), CancellationToken.None);

        Assert.False(result.Success);
        Assert.Equal("FB1.219B", result.Code);
        Assert.Equal([(Ns3420SelectionError.MissingOtherText, "Materiale"), (Ns3420SelectionError.MissingMatrixSelection, "Tykkelse"),
            (Ns3420SelectionError.MissingKeywordSelection, "Farge"), (Ns3420SelectionError.UnknownDemandGroup, "Q")], result.Errors.Select(e => (e.Error, e.Context)));
        Assert.Contains("Andre krav: Nei", result.DescriptionText);
        Assert.Equal([(0, "a9", "9", ""), (1, null, null, null)], Columns(await Parse(null, result.MefXml)));

        Assert.Equal(Ns3420SelectionError.MatrixSelectionNotFound, Assert.Single((await _composer.ComposeAsync(Request(columns: [new(0, null, "7", null), new(1, null, "3", null)]), CancellationToken.None)).Errors).Error);
        Assert.Equal(Ns3420SelectionError.DetailNotFound, Assert.Single((await _composer.ComposeAsync(Request(detail: "9"), CancellationToken.None)).Errors).Error);
        Assert.Equal(Ns3420SelectionError.BookEIsImportOnly, Assert.Single((await _composer.ComposeAsync(Request(book: "BE", heading: "1", detail: "1"), CancellationToken.None)).Errors).Error);
    }

    [Fact]
    public void CodeUserSelection_SaveAndLoad_NullTextAsEmpty()
    {
        var selection = new CodeUserSelection
        {
            Code = "FB1.2123", Heading = "Stender", Unit = "m2", Level = SelectionLevel.Detail, SelectionHasNoDetails = true,
            MatrixSelections = [new Selection { KeyWord = "Materiale", X = "2", Text = null }, new PostSelection { KeyWord = "Ref", Code = "F2", Heading = "H", Text = "t" }],
            KeywordSelections = [new Selection { KeyWord = "Farge", Text = "Hvit" }],
            OtherDemands = [new Demand { Group = DemandGroup.Other, Heading = "Annet", Text = "krav", IsRtf = true }],
        };
        selection.Attributes.v = "2024";

        var loaded = CodeUserSelection.Load(XElement.Parse(selection.Save().ToString()), keepXDocument: true);

        Assert.Equal(("2024", "FB1.2123", "Stender", "m2", true), (loaded.Attributes.v, loaded.Code, loaded.Heading, loaded.Unit, loaded.SelectionHasNoDetails));
        Assert.Equal(("Materiale", "2", ""), (loaded.MatrixSelections[0].KeyWord, loaded.MatrixSelections[0].X, loaded.MatrixSelections[0].Text));
        Assert.Equal(("F2", "H", "t"), (((PostSelection)loaded.MatrixSelections[1]).Code, ((PostSelection)loaded.MatrixSelections[1]).Heading, loaded.MatrixSelections[1].Text));
        Assert.Equal(("Farge", null, "Hvit"), (loaded.KeywordSelections[0].KeyWord, loaded.KeywordSelections[0].X, loaded.KeywordSelections[0].Text));
        Assert.Equal((DemandGroup.Other, "Annet", "krav", true), (loaded.OtherDemands[0].Group, loaded.OtherDemands[0].Heading, loaded.OtherDemands[0].Text, loaded.OtherDemands[0].IsRtf));
        Assert.NotNull(loaded.Document);
        Assert.Throws<FormatException>(() => CodeUserSelection.Load(new XElement("Other"), false));
    }
}
