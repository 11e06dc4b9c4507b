using Microsoft.AspNetCore.Builder;
using NordicPriceBank;
using PriceBankService.Client.Queries;

namespace PriceBank.Tests;

/// <summary>
/// Runs the Nordic price bank stand-in on the sample catalogue for a whole test process: QueryClient keeps
/// the first base URL it is given, so every test shares this one server.
/// </summary>
public sealed class NordicStandIn : IAsyncLifetime
{
    private WebApplication _app = null!;
    public Catalogue Data { get; } = NordicPriceBankService.Load("catalogue.json");
    public string Url => _app.Urls.First();

    public async Task InitializeAsync()
    {
        _app = NordicPriceBankService.Create(Data, "demo", "s3cr:et");
        await _app.StartAsync();
        Data.Elements[0].Images = [$"{Url}/sketches/wall.png"];
        Data.Buildings[0].Images = [$"{Url}/sketches/house.png"];
        QueryClient.Endpoint = Url;
        TokenService.IdentityEndpoint = Url;
    }

    public async Task DisposeAsync() => await _app.DisposeAsync();
}

[CollectionDefinition("nordic")]
public class NordicCollection : ICollectionFixture<NordicStandIn>
{
}
