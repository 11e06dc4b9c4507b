using System.Collections.Concurrent;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Common.Client;
using Qualeria.NS3420.Common.Dtos;
using Qualeria.NS3420.Service.Interfaces;
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

namespace Qualeria.NS3420.Service;

/// <summary>
/// Serves the catalog of each revision from the data store, downloading a revision on first use.
/// One client per revision is kept, with every book loaded before it is handed out, since the
/// client is not safe to load from several threads.
/// </summary>
public sealed class Ns3420CatalogService : INs3420CatalogService
{
    private readonly INs3420DataStore _dataStore;
    private readonly Ns3420Options _options;
    private readonly ConcurrentDictionary<string, Lazy<Task<NS3420MsgPackClient>>> _clients = new();

    public Ns3420CatalogService(INs3420DataStore dataStore, Ns3420Options options)
    {
        _dataStore = dataStore;
        _options = options;
    }

    public Task<Ns3420VersionsDto> GetVersionsAsync(CancellationToken cancellationToken) =>
        Task.FromResult(new Ns3420VersionsDto(_options.Versions.Select(v => v.Name).ToList(), _dataStore.GetLocallyAvailableVersions()));

    /// <summary>
    /// A failed load is not kept, so the next call tries again.
    /// </summary>
    public async Task<NS3420MsgPackClient> GetClientAsync(string revision, CancellationToken cancellationToken)
    {
        var client = _clients.GetOrAdd(revision, r => new Lazy<Task<NS3420MsgPackClient>>(() => LoadClientAsync(r, cancellationToken)));
        try
        {
            return await client.Value.ConfigureAwait(false);
        }
        catch
        {
            _clients.TryRemove(revision, out _);
            throw;
        }
    }

    public async Task<IReadOnlyList<Ns3420BookDto>> GetBooksAsync(string revision, CancellationToken cancellationToken)
    {
        var client = await GetClientAsync(revision, cancellationToken).ConfigureAwait(false);
        return client.GetBooks().Select(b => new Ns3420BookDto(b.Id, b.Text)).ToList();
    }

    public async Task<IReadOnlyList<Ns3420HeadingDto>> GetHeadingsAsync(string revision, string bookId, CancellationToken cancellationToken)
    {
        var client = await GetClientAsync(revision, cancellationToken).ConfigureAwait(false);
        return client.Sources.TryGetValue(bookId, out var source) ? Headings(source.Children) : Array.Empty<Ns3420HeadingDto>();
    }

    public async Task<IReadOnlyList<Ns3420DetailHeadingSummaryDto>> GetDetailHeadingsAsync(string revision, string bookId, string headingId, CancellationToken cancellationToken)
    {
        var client = await GetClientAsync(revision, cancellationToken).ConfigureAwait(false);
        return client.GetDetailedHeadings(new Heading { BookId = bookId, Id = headingId }).Select(Summary).ToList();
    }

    /// <summary>
    /// Null when the book has no such detail heading.
    /// </summary>
    public async Task<Ns3420DetailHeadingDto> GetDetailHeadingAsync(string revision, string bookId, string headingId, string id, CancellationToken cancellationToken)
    {
        var client = await GetClientAsync(revision, cancellationToken).ConfigureAwait(false);
        var detail = client.GetDetailHeading(bookId, headingId, id);
        if (detail is null)
            return null!;

        var columns = client.GetMatrixSelections(bookId, detail.Columns)
            .Select(kv => new Ns3420ColumnDto(kv.Key.ColumnNumber, kv.Key.ColumnHeading,
                kv.Value.Select(s => new Ns3420OptionDto(s.Guid, s.Value, s.Text, Ns3420SelectionRules.NeedsOtherText(s))).ToList()))
            .ToList();
        return new Ns3420DetailHeadingDto(detail.BookId, detail.HeadingId, detail.Id, detail.Text, detail.Unit, detail.UnitRule,
            columns, detail.KeyWords.Select(k => k.Text ?? string.Empty).ToList());
    }

    public async Task<IReadOnlyList<Ns3420DetailHeadingSummaryDto>> SearchAsync(string revision, string query, CancellationToken cancellationToken)
    {
        var client = await GetClientAsync(revision, cancellationToken).ConfigureAwait(false);
        return client.SearchDetailedHeadings(query).Select(Summary).ToList();
    }

    /// <summary>
    /// A revision known to the options keeps its year; any other is looked up by name alone.
    /// </summary>
    private async Task<NS3420MsgPackClient> LoadClientAsync(string revision, CancellationToken cancellationToken)
    {
        var version = _options.Versions.FirstOrDefault(v => v.Name == revision) ?? new NS3420Version { Name = revision };
        var root = await _dataStore.EnsureVersionAsync(version, null!, cancellationToken).ConfigureAwait(false);
        var client = new NS3420MsgPackClient(root, version);
        if (!client.Initialize())
            throw new Ns3420CatalogException(Ns3420CatalogFailure.Corrupt, "The NS3420 catalog revision " + revision + " could not be read.", null);

        foreach (var book in client.GetBooks())
        {
            client.InitializeBookFrom(book, client.Sources[book.Id]);
        }
        return client;
    }

    private static List<Ns3420HeadingDto> Headings(IEnumerable<Heading>? headings) =>
        (headings ?? []).Select(h => new Ns3420HeadingDto(h.Id, h.Text, Headings(h.Children))).ToList();

    private static Ns3420DetailHeadingSummaryDto Summary(DetailHeading detail) =>
        new(detail.BookId, detail.HeadingId, detail.Id, detail.Text);
}
