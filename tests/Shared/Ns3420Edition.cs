using MessagePack;
using MessagePack.Resolvers;
using System.Xml.Linq;
using Qualeria.NS3420.Common.Dtos;

namespace Ns3420.Tests;

/// <summary>
/// Writes a small NS3420 edition as the clients read it: &lt;root&gt;/&lt;revision&gt;/Sources.xml and
/// NS3420_&lt;revision&gt;_&lt;Part&gt;.mpk books serialized with MessagePack's contractless resolver.
/// Book "F" has headings B, B1 and B1.2 with detail "1AB" (columns A and B), so "FB1.2123" is a full code,
/// and carries appendix A-1; the other books carry an empty appendix list.
/// </summary>
public static class Ns3420Edition
{
    public const string FGuid = "f0000000-0000-0000-0000-00000000000f";
    public const string CommonGuid = "10000000-0000-0000-0000-000000000001";
    public const string ColumnAGuid = "ca000000-0000-0000-0000-000000000001";

    public static string NewRoot() => Path.Combine(Path.GetTempPath(), "ns" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Writes the edition and returns its root folder; withCommonBooks adds books "0" and "1", withBookE
    /// books "B" (no headings) and "BE" (heading "1", detail "A" with one column and no options, then detail "1"
    /// without columns).
    /// </summary>
    public static string Write(string root, string revision, bool withCommonBooks = true, bool withBookE = false)
    {
        var folder = Directory.CreateDirectory(Path.Combine(root, revision)).FullName;
        var books = new List<BookSource> { MainBook() };
        if (withCommonBooks)
        {
            books.Add(new BookSource { BookId = "0", Guid = "00000000-0000-0000-0000-0000000000aa", BookName = "Orientering", Children = [], SectionEntries = [], DetailHeadings = [], CompleteManual = [Spec("o1", "Om standarden", null)] });
            books.Add(new BookSource
            {
                BookId = "1", Guid = CommonGuid, BookName = "Fellesbestemmelser", Children = [], SectionEntries = [], DetailHeadings = [],
                CompleteManual = [Spec("y1.1)", "Tilleggsarbeid felles", null), Spec("y3.9)", "Forklaring felles", "B1.2", "c-guid")],
            });
        }
        if (withBookE)
        {
            books.Add(new BookSource { BookId = "B", Guid = Guid.NewGuid().ToString(), BookName = "Grunnarbeid", Children = [], SectionEntries = [], DetailHeadings = [] });
            books.Add(new BookSource
            {
                BookId = "BE", Guid = Guid.NewGuid().ToString(), BookName = "Installasjoner", SectionEntries = [], Matrices = [],
                Children = [new Heading { Id = "1", BookId = "BE", Text = "Rør", Children = [] }],
                DetailHeadings = [new DetailHeading { Id = "A", BookId = "BE", HeadingId = "1", Text = "Kum", Columns = [new MatrixColumn()], KeyWords = [] },
                    new DetailHeading { Id = "1", BookId = "BE", HeadingId = "1", Text = "Rørføring", Columns = [], KeyWords = [] }],
            });
        }
        var options = MessagePackSerializerOptions.Standard.WithResolver(ContractlessStandardResolver.Instance);
        var sources = new XElement("Sources");
        foreach (var book in books)
        {
            var fileName = $"NS3420_{revision}_{book.BookId}.mpk";
            book.EmbeddedAppendices ??= [];
            File.WriteAllBytes(Path.Combine(folder, fileName), MessagePackSerializer.Serialize(book, options));
            sources.Add(new XElement("BookSource", new XAttribute("Part", book.BookId), new XAttribute("Id", book.Guid),
                new XElement("Name", book.BookName), new XElement("FileName", fileName),
                book.EmbeddedAppendices.Count > 0 ? new XElement("Appendices", book.EmbeddedAppendices.Select(a => new XElement("Appendix", new XAttribute("Code", a.Code), new XAttribute("Index", a.Index), new XAttribute("Title", a.Title)))) : null));
        }
        sources.Save(Path.Combine(folder, "Sources.xml"));
        return root;
    }

    private static Spec Spec(string id, string text, string? headingId, string? guid = null) =>
        new() { Id = id, Text = text, HeadingId = headingId, Guid = guid ?? Guid.NewGuid().ToString() };

    private static BookSource MainBook()
    {
        var columnA = new MatrixColumn { Guid = ColumnAGuid, BookId = "F", HeadingId = "B1.2", Id = "1AB", ColumnHeading = "Materiale" };
        var columnB = new MatrixColumn { BookId = "F", HeadingId = "B1.2", Id = "1AB", SectionId = "s1", SectionNumber = 2, ColumnHeading = "Tykkelse" };
        return new BookSource
        {
            BookId = "F",
            Guid = FGuid,
            BookName = "Tømrerarbeid",
            QualeriaVersion = 2,
            Children = [new Heading { Id = "B", BookId = "F", Text = "Bindingsverk", Children = [new Heading { Id = "B1", BookId = "F", Text = "Vegger", Children = [new Heading { Id = "B1.2", BookId = "F", Text = "Yttervegger", Children = [] }] }] }],
            SectionEntries = [new ManualEntry()],
            Definitions = [new Definition(), new Definition()],
            Literature = [new LiteratureEntry()],
            NormRefs = [new NormRef { BookId = "F", Code = "NS 3451", Name = "Bygningsdelstabell" }],
            DetailHeadings =
            [
                new DetailHeading
                {
                    Id = "1AB", BookId = "F", HeadingId = "B1.2", Text = "Stenderverk i yttervegg", MatrixCodePartStart = 1, Unit = "m2", UnitRule = "Måles i vegglivet",
                    Columns = [columnA, columnB],
                    KeyWords = [new Keyword { Text = "Farge", Choices = ["Hvit", "Sort"], ExplanationSectionId = "f-guid" }, new Keyword { Text = "Andre krav" }],
                },
                new DetailHeading { Id = "2", BookId = "F", HeadingId = "B1.2", Text = "Svill", Unit = "m", Columns = [], KeyWords = [] },
            ],
            Matrices =
            [
                new MatrixSource { Column = new MatrixColumn { Guid = ColumnAGuid }, Selections = [new MatrixSelection { Value = "2", Text = "Gran", Guid = "a2", Id = "2" }, new MatrixSelection { Value = "9", Text = "Annet", Guid = "a9", Id = "9" }] },
                new MatrixSource { Column = new MatrixColumn { BookId = "F", HeadingId = "B1.2", SectionId = "s1", SectionNumber = 2 }, Selections = [new MatrixSelection { Value = "3", Text = "198 mm", Guid = "b3", Id = "3" }] },
            ],
            CompleteManual = [Spec("y1.1)", "Tilleggsarbeid ved stender", "B1.2"), Spec("y2.1)", "Tilleggsarbeid uten overskrift", null), Spec("y3.9)", "Forklaring stenderverk", "B1.2"), Spec("x1", "Farge forklart", "B1.2", "f-guid")],
            BookManual = [Spec("m1", "Tømrerarbeid generelt", null)],
            EmbeddedAppendices = [new EmbeddedAppendix { Code = "A", Index = "1", Title = "Toleranser", Heading = "Tillegg A", Markups = [], Sections = [Spec("A1", "Stender i lodd", null)] }],
        };
    }
}
