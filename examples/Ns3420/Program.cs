using System;
using System.Collections.Generic;
using System.Linq;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Common.Client;
using Qualeria.NS3420.Common.Dtos;

// Usage: Ns3420 <editionFolder> <revision> <bookId> <searchText>
if (args.Length != 4)
{
    Console.Error.WriteLine("Usage: Ns3420 <editionFolder> <revision> <bookId> <searchText>");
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

static void PrintHeadings(List<Heading> headings, string indent)
{
    foreach (var heading in headings ?? [])
    {
        Console.WriteLine($"{indent}{heading.Id}\t{heading.Text}");
        PrintHeadings(heading.Children, indent + "  ");
    }
}
