using System.Net;
using Ns3420.Tests;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Common.Client;
using Qualeria.NS3420.Common.Dtos;

namespace Qualeria.NS3420.Common.Tests;

public class NS3420MsgPackClientTests
{
    private static NS3420MsgPackClient Client(string revision = "2024", int year = 2024, bool withCommonBooks = true)
    {
        var client = new NS3420MsgPackClient(Ns3420Edition.Write(Ns3420Edition.NewRoot(), revision, withCommonBooks), new NS3420Version { Version = year, Name = revision });
        Assert.True(client.Initialize());
        return client;
    }

    [Fact]
    public void Books_FromSourcesAndFiles()
    {
        var client = Client();

        Assert.Equal(["F", "0", "1"], client.GetBooks().Select(b => b.Id));
        Assert.Equal("Tømrerarbeid", client.GetBooks().First().Text);
        Assert.Same(client.GetBooks(), client.GetBooks());
        var common = client.GetCommonBook();
        Assert.Equal(("1", "Fellesbestemmelser"), (common.Id, common.Text));
        Assert.True(client.Sources["1"].IsInitialized);
        Assert.Equal("Orientering", client.GetOrientationBook().Text);
        Assert.Single(client.GetManual("0"));
        var book = client.GetBooks().First();
        client.InitializeBookFrom(book, client.Sources["F"]);
        Assert.Equal((true, "B"), (book.IsInitialized, book.Children[0].Id));
        Assert.Equal("m1", Assert.Single(client.GetManual("F")).Id);
        Assert.Equal(3, client.GetManual("F", "B1.2").Count());
        Assert.Equal(Path.Combine(client.BasePath, "2024", "Veiledning.pdf"), client.GetGuidePath());

        var bare = Client(withCommonBooks: false);
        Assert.Equal(("1", "Fellesbestemmelser", 1), (bare.GetCommonBook().Id, bare.GetCommonBook().Text, bare.GetCommonBook().Level));
        Assert.Equal(("0", "Orientering"), (bare.GetOrientationBook().Id, bare.GetOrientationBook().Text));
        Assert.Empty(bare.GetDefinitions("X"));
    }

    [Fact]
    public void DetailHeadings_LoadBookOnDemand_AndSearch()
    {
        var client = Client();

        var detail = client.GetDetailHeading("F", "B1.2", "1AB");
        Assert.Equal("Stenderverk i yttervegg", detail.Text);
        Assert.True(client.Sources["F"].IsInitialized);
        Assert.Equal(2, client.GetDefinitions("F").Count());
        Assert.Single(client.GetLiterature("F"));
        Assert.Equal("NS 3451", Assert.Single(client.GetNormRefs("F")).Code);
        Assert.Equal(2, client.GetDetailedHeadings(new Heading { BookId = "F", Id = "B1.2" }).Count());
        Assert.Null(client.GetDetailHeading("F", "B1.2", "9"));
        Assert.Null(client.GetDetailHeading("Q", "B1.2", "1AB"));

        var search = Client();
        Assert.Equal("2", Assert.Single(search.SearchDetailedHeadings("SVILL")).Id);
        Assert.True(search.Sources.Values.All(s => s.IsInitialized));
    }

    [Fact]
    public void Search_UnderFolderWithUnderscore_TakesBookIdsFromFileNames()
    {
        var root = Ns3420Edition.Write(Path.Combine(Ns3420Edition.NewRoot(), "my_ed"), "2024", withBookE: true);
        var client = new NS3420MsgPackClient(root, new NS3420Version { Version = 2024, Name = "2024" });
        Assert.True(client.Initialize());

        Assert.Equal([("F", "1AB"), ("BE", "1")], client.SearchDetailedHeadings("R").Select(d => (d.BookId, d.Id)));
        Assert.Equal(["F", "0", "1", "B", "BE"], client.Sources.Keys);
    }

    [Fact]
    public void MatrixAndKeywordSelections()
    {
        var client = Client();
        var detail = client.GetDetailHeading("F", "B1.2", "1AB");

        var selections = client.GetMatrixSelections("F", detail.Columns);

        var keys = selections.Keys.ToList();
        Assert.Equal($"{Ns3420Edition.ColumnAGuid}-0", keys[0].Guid);
        Assert.Matches("^[0-9a-f-]{36}-1$", keys[1].Guid);
        Assert.Equal([0, 1], keys.Select(k => k.ColumnNumber));
        Assert.Equal(Ns3420Edition.ColumnAGuid, detail.Columns[0].Guid);
        Assert.Equal(["Gran", "Annet"], selections[keys[0]].Select(s => s.Text));
        Assert.Equal("198 mm", Assert.Single(selections[keys[1]]).Text);
        Assert.Empty(client.GetMatrixSelections(null, detail.Columns));

        var keywords = client.GetKeywordSelections(detail.KeyWords);
        Assert.Equal([("Farge", "Hvit"), ("Farge", "Sort")], keywords[detail.KeyWords[0]].Select(k => (k.Keyword, k.Text)));
        Assert.Empty(keywords[detail.KeyWords[1]]);
    }

    [Fact]
    public void Explanations_AndExtraWork()
    {
        var client = Client();
        var detail = client.GetDetailHeading("F", "B1.2", "1AB");

        Assert.Equal("Farge forklart", Assert.Single(client.GetExplanationForKeywords(detail, detail.KeyWords[0])).Text);
        Assert.Equal("Forklaring stenderverk", Assert.Single(client.GetExplanationForKeywords(detail, detail.KeyWords[1])).Text);
        var elsewhere = new Keyword { Text = "Farge", ExplanationSectionId = $"{Ns3420Edition.CommonGuid}/c-guid" };
        Assert.Equal("Forklaring felles", Assert.Single(client.GetExplanationForKeywords(detail, elsewhere)).Text);

        Assert.Equal("Tilleggsarbeid ved stender", Assert.Single(client.GetExtraWork("F", "B1.2")).Text);
        Assert.Equal("Tilleggsarbeid uten overskrift", Assert.Single(client.GetExtraWork("F")).Text);
        Assert.Null(client.GetExtraWork("Q"));
    }

    [Fact]
    public void Appendices_EmbeddedFrom2019_FromServerBefore_CachedUntilInitialize()
    {
        var client = Client();
        var embedded = (EmbeddedAppendix)Assert.Single(client.GetAppendixList());
        Assert.Equal(("A", "1", "Toleranser", null), (embedded.Code, embedded.Index, embedded.Title, embedded.Heading));
        Assert.Same(client.GetAppendixList(), client.GetAppendixList());
        foreach (var book in client.GetBooks())
            client.InitializeBookFrom(book, client.Sources[book.Id]);
        Assert.Equal(("Tillegg A", "Stender i lodd"), (embedded.Heading, Assert.Single(embedded.Sections).Text));
        Assert.Same(embedded, Assert.Single(client.GetAppendixList()));

        var old = Client("2012", 2012);
        var server = new FileServer(old.BasePath);
        File.WriteAllText(Path.Combine(old.BasePath, "2012", "Appendices.xml"), """<Appendices><Appendix name="A-2-b.pdf"/><Appendix name="-X.pdf"/><Appendix name="K.pdf"/></Appendices>""");
        NS3420ModernClient.SetHttpClient(new HttpClient(server) { BaseAddress = new Uri("http://catalog.test/") });
        var listed = old.GetAppendixList().ToList();
        Assert.Equal([("A", "2-b", "2012/Appendices/A-2-b.pdf"), ("-X", "", "2012/Appendices/-X.pdf"), ("K", "", "2012/Appendices/K.pdf")], listed.Select(a => (a.Code, a.Index, a.FileName)));
        Assert.Same(old.GetAppendixList(), old.GetAppendixList());
        Assert.True(old.Initialize(forceUpdate: true));
        Assert.NotSame(listed, old.GetAppendixList());
        Assert.Equal(2, server.Requests);
    }

    [Fact]
    public void BookId_ComesFromFileName_AndSetCurrentVersionResets()
    {
        var root = Ns3420Edition.NewRoot();
        Ns3420Edition.Write(root, "2024");
        var folder = Path.Combine(root, "2024");
        File.Move(Path.Combine(folder, "NS3420_2024_1.mpk"), Path.Combine(folder, "common.mpk"));
        File.WriteAllText(Path.Combine(folder, "Sources.xml"), File.ReadAllText(Path.Combine(folder, "Sources.xml")).Replace("NS3420_2024_1.mpk", "common.mpk"));
        var client = new NS3420MsgPackClient(root, new NS3420Version { Version = 2024, Name = "2024" });
        Assert.True(client.Initialize());

        Assert.Null(client.GetCommonBook());
        var orientation = client.GetOrientationBook();

        NS3420Version saved = null!;
        client.SetCurrentVersion(new NS3420Version { Version = 2025, Name = "2025" }, v => saved = v);
        Assert.Equal(("2025", 2025, false), (saved.Name, client.CurrentVersion, client.IsValid));
        Assert.False(client.Initialize());

        // The new revision's books are read, not the ones fetched before.
        Ns3420Edition.Write(root, "2025");
        Assert.True(client.Initialize());
        Assert.NotSame(orientation, client.GetOrientationBook());
        Assert.True(client.Sources["0"].IsInitialized);
    }

    /// <summary>Serves files below a folder, as a catalog server's static files.</summary>
    private sealed class FileServer(string folder) : HttpMessageHandler
    {
        public int Requests { get; private set; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests++;
            var path = Path.Combine(folder, request.RequestUri!.AbsolutePath.TrimStart('/'));
            return Task.FromResult(File.Exists(path)
                ? new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(File.ReadAllBytes(path)) }
                : new HttpResponseMessage(HttpStatusCode.NotFound));
        }
    }
}
