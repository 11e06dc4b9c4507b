using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Ns3420.Tests;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Service;

namespace Qualeria.NS3420.Service.Tests;

/// <summary>
/// A catalog server serving an edition folder as static files; "locked" answers 401 and "broken" 500.
/// </summary>
public sealed class CatalogServer : IAsyncLifetime
{
    private WebApplication _app = null!;
    public string Root { get; } = Ns3420Edition.Write(Ns3420Edition.NewRoot(), "2024");

    public async Task InitializeAsync()
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        _app = builder.Build();
        _app.Use(async (context, next) =>
        {
            if (context.Request.Path.StartsWithSegments("/locked")) context.Response.StatusCode = 401;
            else if (context.Request.Path.StartsWithSegments("/broken")) context.Response.StatusCode = 500;
            else await next();
        });
        _app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Root), ServeUnknownFileTypes = true });
        await _app.StartAsync();
    }

    public Ns3420DataStore Store(string dataPath) => new(new ServiceCollection()
        .AddHttpClient(Ns3420DataStore.HttpClientName, c => c.BaseAddress = new Uri(_app.Urls.First() + "/")).Services
        .BuildServiceProvider().GetRequiredService<IHttpClientFactory>(), new Ns3420Options { DataPath = dataPath });

    public async Task DisposeAsync() => await _app.DisposeAsync();
}

public class Ns3420DataStoreTests(CatalogServer server) : IClassFixture<CatalogServer>
{
    private sealed class Reports : IProgress<Ns3420DownloadProgress>
    {
        public List<Ns3420DownloadProgress> All { get; } = [];
        public void Report(Ns3420DownloadProgress value) => All.Add(value);
    }

    [Fact]
    public async Task EnsureVersion_DownloadsMissingRevisionOnce()
    {
        var dataPath = Ns3420Edition.NewRoot();
        var store = server.Store(dataPath);
        var reports = new Reports();

        Assert.Equal(dataPath, await store.EnsureVersionAsync(new NS3420Version { Name = "2024", Version = 2024 }, reports, CancellationToken.None));

        Assert.Equal([new(0, 3), new(1, 3), new(2, 3), new(3, 3)], reports.All);
        Assert.Equal(File.ReadAllBytes(Path.Combine(server.Root, "2024", "NS3420_2024_F.mpk")), File.ReadAllBytes(Path.Combine(dataPath, "2024", "NS3420_2024_F.mpk")));
        File.Delete(Path.Combine(server.Root, "2024", "NS3420_2024_0.mpk"));
        var again = new Reports();
        await store.EnsureVersionAsync(new NS3420Version { Name = "2024" }, again, CancellationToken.None);
        Assert.Empty(again.All);
    }

    [Fact]
    public async Task Failures_MapToUnauthorizedOrNetwork_AndLeaveNoMarker()
    {
        var dataPath = Ns3420Edition.NewRoot();
        var store = server.Store(dataPath);
        var incomplete = Path.Combine(server.Root, "2030");
        Directory.CreateDirectory(incomplete);
        File.WriteAllText(Path.Combine(incomplete, "Sources.xml"), """<Sources><BookSource Part="F" Id="x"><Name>F</Name><FileName>NS3420_2030_F.mpk</FileName></BookSource></Sources>""");

        var locked = await Assert.ThrowsAsync<Ns3420CatalogException>(() => store.EnsureVersionAsync(new NS3420Version { Name = "locked" }, null!, CancellationToken.None));
        var broken = await Assert.ThrowsAsync<Ns3420CatalogException>(() => store.EnsureVersionAsync(new NS3420Version { Name = "broken" }, null!, CancellationToken.None));
        var missingBook = await Assert.ThrowsAsync<Ns3420CatalogException>(() => store.EnsureVersionAsync(new NS3420Version { Name = "2030" }, null!, CancellationToken.None));

        Assert.Equal((Ns3420CatalogFailure.Unauthorized, Ns3420CatalogFailure.Network, Ns3420CatalogFailure.Network), (locked.Failure, broken.Failure, missingBook.Failure));
        Assert.False(File.Exists(Path.Combine(dataPath, "2030", "Sources.xml")));
        Assert.Empty(store.GetLocallyAvailableVersions());
    }

    [Fact]
    public void LocallyAvailable_CompleteRevisionsOnly_NewestFirst()
    {
        var dataPath = Ns3420Edition.NewRoot();
        Ns3420Edition.Write(dataPath, "2019", withCommonBooks: false);
        Ns3420Edition.Write(dataPath, "2024", withCommonBooks: false);
        File.Delete(Ns3420Edition.Write(dataPath, "2023", withCommonBooks: false) + "/2023/Sources.xml");
        Directory.CreateDirectory(Path.Combine(dataPath, "2025"));
        File.WriteAllText(Path.Combine(dataPath, "2025", "Sources.xml"), "<Sources/>");

        Assert.Equal(["2024", "2019"], server.Store(dataPath).GetLocallyAvailableVersions());
    }
}
