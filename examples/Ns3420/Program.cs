using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Common.Client;
using Qualeria.NS3420.Common.Dtos;
using Qualeria.NS3420.Service;
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

// Usage: Ns3420 <editionFolder> <revision> <bookId> <searchText>
//        Ns3420 download <serverUrl> <dataPath> <revision>
//        Ns3420 parse <dataPath> <revision> <code> [selection.xml]
//        Ns3420 compose <dataPath> <revision> <request.json>
switch (args.FirstOrDefault())
{
    case "download" when args.Length == 4:
    {
        var store = Store(args[2], args[1]);
        var root = await store.EnsureVersionAsync(new NS3420Version { Name = args[3] }, new Progress(), CancellationToken.None);
        Console.WriteLine($"Revision {args[3]} is in {Path.Combine(root, args[3])}; local revisions: {string.Join(", ", store.GetLocallyAvailableVersions())}");
        return 0;
    }
    case "parse" when args.Length is 4 or 5:
    {
        var xml = args.Length == 5 ? File.ReadAllText(args[4]) : null;
        var state = await new Ns3420SelectionParser(Catalog(args[1])).ParseAsync(new Ns3420ParseRequestDto(args[2], args[3], xml), CancellationToken.None);
        Console.WriteLine($"Resolved: {state.Resolved}, book {state.BookId}, heading {state.HeadingId}, detail {state.DetailId}");
        state.Columns.ToList().ForEach(c => Console.WriteLine($"  column {c.ColumnIndex}: {c.Value ?? "(open)"} {c.OtherText}"));
        state.Keywords.ToList().ForEach(k => Console.WriteLine($"  keyword {k.Keyword}: {k.Text}"));
        state.Demands.ToList().ForEach(d => Console.WriteLine($"  demand {d.Group}) {d.Heading} {d.Text}"));
        state.Errors.ToList().ForEach(e => Console.WriteLine($"  error {e.Error}: {e.Context}"));
        return 0;
    }
    case "compose" when args.Length == 4:
    {
        var request = JsonSerializer.Deserialize<Ns3420ComposeRequestDto>(File.ReadAllText(args[3]), new JsonSerializerOptions(JsonSerializerDefaults.Web)) with { Revision = args[2] };
        var result = await new Ns3420SelectionComposer(Catalog(args[1])).ComposeAsync(request, CancellationToken.None);
        Console.WriteLine($"Success: {result.Success}, code {result.Code}");
        result.Errors.ToList().ForEach(e => Console.WriteLine($"  error {e.Error}: {e.Context}"));
        Console.WriteLine(result.DescriptionText);
        Console.WriteLine(result.MefXml);
        return 0;
    }
}
if (args.Length != 4)
{
    Console.Error.WriteLine("Usage: Ns3420 <editionFolder> <revision> <bookId> <searchText> | download <serverUrl> <dataPath> <revision>"
        + " | parse <dataPath> <revision> <code> [selection.xml] | compose <dataPath> <revision> <request.json>");
    return 1;
}

var client = new NS3420MsgPackClient(args[0], new NS3420Version { Name = args[1], Version = int.TryParse(args[1], out var year) ? year : 0 });
if (!client.Initialize())
{
    Console.Error.WriteLine($"No edition {args[1]} in {args[0]}");
    return 1;
}
Console.WriteLine("Books:");
foreach (var book in client.GetBooks())
{
    Console.WriteLine($"  {book.Id}\t{book.Text}");
}

var chosen = client.GetBooks().FirstOrDefault(b => b.Id == args[2]);
if (chosen != null)
{
    client.InitializeBookFrom(chosen, client.Sources[chosen.Id]);
    Console.WriteLine($"Headings of {chosen.Id}:");
    PrintHeadings(chosen.Children, "  ");
}

var found = client.SearchDetailedHeadings(args[3]).ToList();
Console.WriteLine($"Detail headings matching '{args[3]}': {found.Count}");
foreach (var detail in found)
{
    Console.WriteLine($"  {detail.BookId}{detail.HeadingId}{detail.Id}\t{detail.Text} ({detail.Unit})");
}

var first = found.FirstOrDefault();
if (first != null)
{
    var detail = client.GetDetailHeading(first.BookId, first.HeadingId, first.Id);
    Console.WriteLine($"Detail {detail.BookId}{detail.HeadingId}{detail.Id}: {detail.Text}, unit {detail.Unit}, rule {detail.UnitRule}");
    foreach (var (column, selections) in client.GetMatrixSelections(detail.BookId, detail.Columns))
    {
        Console.WriteLine($"  column {column.ColumnNumber} {column.ColumnHeading}: {string.Join(", ", selections.Select(s => $"{s.Value}={s.Text}"))}");
    }
    foreach (var (keyword, choices) in client.GetKeywordSelections(detail.KeyWords))
    {
        Console.WriteLine($"  keyword {keyword.Text}: {string.Join(", ", choices.Select(c => c.Text))}");
    }
}
return 0;

static Ns3420DataStore Store(string dataPath, string? serverUrl = null) => new(new ServiceCollection()
    .AddHttpClient(Ns3420DataStore.HttpClientName, c => c.BaseAddress = serverUrl == null ? null : new Uri(serverUrl.TrimEnd('/') + "/")).Services
    .BuildServiceProvider().GetRequiredService<IHttpClientFactory>(), new Ns3420Options { DataPath = dataPath });

static Ns3420CatalogService Catalog(string dataPath) => new(Store(dataPath), new Ns3420Options { DataPath = dataPath });

static void PrintHeadings(List<Heading> headings, string indent)
{
    foreach (var heading in headings ?? [])
    {
        Console.WriteLine($"{indent}{heading.Id}\t{heading.Text}");
        PrintHeadings(heading.Children, indent + "  ");
    }
}

sealed class Progress : IProgress<Ns3420DownloadProgress>
{
    public void Report(Ns3420DownloadProgress value) => Console.WriteLine($"Downloaded {value.Completed} of {value.Total} books");
}
