/*
 * Reads NS3420 book data for one revision from files under a base path and serves it to callers,
 * caching the results it builds. Initialize parses Sources.xml into the Sources dictionary, keyed
 * by book part, and nearly every lookup goes through that dictionary, returning empty or null for
 * an unknown key. Book contents load lazily through ReadOneFile, which hands each file to the
 * derived class's GetOneFile parser. Appendices for revisions before 2019 are downloaded over a
 * static HttpClient; later revisions take them from Sources.xml. SetCurrentVersion switches
 * revision and forces the next Initialize to rebuild.
 */
using Qualeria.NS3420.Common.Dtos;
using Qualeria.NS3420.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Qualeria.NS3420.Common.Client
{
    public abstract class NS3420ModernClient : INS3420Client
    {

        /// <summary>
        /// Filled by GetBooks; in this class only Initialize resets it to null.
        /// </summary>
        protected IEnumerable<Book> _cachedBooks;
        protected IEnumerable<Appendix> _cachedAppendixList;
        private string _basePath;

        /// <summary>
        /// Extension without the leading dot, which ReadOneFile strips from file names; this class
        /// never assigns it.
        /// </summary>
        protected string _extension;
        /// <summary>
        /// Set only after a successful Initialize, so later calls without forceUpdate return at
        /// once; SetCurrentVersion clears it.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Static, so one client is shared by every instance. SetHttpClient must supply it before
        /// the pre-2019 appendix download, whose relative URI relies on the client's BaseAddress.
        /// </summary>
        private static HttpClient _httpClient;

        /// <summary>
        /// Cached result of GetCommonBook. A placeholder is never stored here, so a missing book
        /// "1" is looked up again on each call.
        /// </summary>
        private Book _commonBook;
        private Book _orientationBook;

        public abstract void InitializeBookFrom(Book book, BookSource source);

        public int? CurrentVersion { get; set; }
        /// <summary>
        /// True only when Sources is non-null and holds at least one entry.
        /// </summary>
        public bool IsValid
        {
            get { return this.Sources?.Any() ?? false; }
            set { }
        }
        public string Revision { get; set; }
        public Dictionary<string, BookSource> Sources { get; set; }
        public string BasePath
        {
            get => _basePath; set => _basePath = value;
        }

        /// <summary>
        /// version must not be null. Sources starts empty, so IsValid stays false until Initialize
        /// adds entries.
        /// </summary>
        public NS3420ModernClient(string basePath, NS3420Version version)
        {
            _basePath = basePath;
            this.CurrentVersion = version.Version;
            this.Revision = version.Name;
            this.Sources = new Dictionary<string, BookSource>();
        }

        public IEnumerable<Appendix> GetAppendixList()
        {
            if (!this.IsValid)
                return Enumerable.Empty<Appendix>();

            if (_cachedAppendixList is not null)
                return _cachedAppendixList;

            var appendices = new List<Appendix>();

            // A null CurrentVersion makes this comparison false, so an unknown version takes the
            // embedded-appendix branch.
            if (this.CurrentVersion < 2019)
            {
                this.GetAppendixListFromServer(appendices);
            }
            else
            {
                appendices.AddRange(
                    this.Sources.SelectMany(key => key.Value.EmbeddedAppendices));
            }

            // The list is cached even when empty, and only Initialize clears it.
            _cachedAppendixList = appendices;

            return _cachedAppendixList;
        }

        private void GetAppendixListFromServer(List<Appendix> appendices)
        {
            Uri uri = new($"{this.Revision}/Appendices.xml", UriKind.Relative);

            // Blocks on the download. A failed request throws out of GetAppendixList before
            // anything is cached.
            using var appendixStream = _httpClient
                .GetStreamAsync(uri)
                .GetAwaiter()
                .GetResult();

            var doc = XDocument.Load(appendixStream);
            foreach (var element in doc.Root.Elements("Appendix"))
            {
                // Splits at the first hyphen: "K-3.pdf" gives Code "K" and Index "3". With no
                // hyphen, or one at position 0, the whole name becomes Code and Index is empty.
                var name = Path.GetFileNameWithoutExtension(element.Attribute("name").Value);
                var idx = name.IndexOf("-");
                var code = idx > 0 ? name.Substring(0, idx) : name;
                var part = idx > 0 ? name.Substring(idx + 1, name.Length - (idx + 1)) : string.Empty;
                var appendix = new Appendix
                {
                    Code = code.Trim(),
                    Index = part.Trim(),
                    FileName = this.Revision + "/Appendices/" + element.Attribute("name").Value
                };

                appendices.Add(appendix);
            }
        }

        public IEnumerable<Book> GetBooks()
        {
            // The list mirrors Sources at the first call and carries only ids and names.
            if (_cachedBooks is null)
            {
                var list = new List<Book>();
                foreach (KeyValuePair<string, BookSource> pair in this.Sources)
                {
                    Book book = new()
                    {
                        Id = pair.Key,
                        BookId = pair.Key,
                        Text = pair.Value.BookName
                    };
                    list.Add(book);
                }

                _cachedBooks = list;
            }

            return _cachedBooks;
        }

        /// <summary>
        /// Parses one book file and returns a Book filled from its source, or null if anything
        /// throws. The file is parsed only when no source has that id or the existing source is not
        /// initialized.
        /// </summary>
        protected Book ReadOneFile(string fullName)
        {
            Book book = new();
            try
            {
                BookSource source = null;
                // With extension "ext", the name "a_b_7.ext" splits into "a", "b" and "7", and the
                // third piece becomes the book id.
                var parts = Path.GetFileName(fullName)
                    .Replace("." + this._extension, "")
                    .Split('_');

                if (parts.Length != 2)
                    book.Id = parts[2];
                if (Sources.ContainsKey(book.Id))
                    source = Sources[book.Id];

                if (source is null || !source.IsInitialized)
                {
                    using var stream = new FileStream(fullName, FileMode.Open, FileAccess.Read);
                    var oneBook = GetOneFile(stream, book.Id);
                    // An existing source receives the parsed data through SetFromSource and keeps
                    // its dictionary slot; an unknown id registers the parsed source under that
                    // id.
                    if (source is not null)
                        source.SetFromSource(oneBook);
                    else
                    {
                        source = oneBook;
                        Sources[book.Id] = source;
                    }
                }

                // Book.Id is then overwritten with the source's own BookId.
                if (source is not null)
                    SetBookProperties(source, book);

                return book;
            }
            catch
            {
                return null;
            }
        }

        protected abstract BookSource GetOneFile(FileStream stream, string bookId);

        public Book GetCommonBook()
        {
            if (_commonBook is not null)
                return _commonBook;

            // When the source is not loaded, the file is read. A null from a failed read is stored
            // as null, so the next call tries again.
            this.Sources.TryGetValue("1", out var source);
            if (source is not null)
            {
                Book commonBook = null;
                if (!source.IsInitialized)
                    commonBook = ReadOneFile(source.Path);
                else
                {
                    commonBook = new Book();
                    SetBookProperties(source, commonBook);
                }

                _commonBook = commonBook;
                return commonBook;
            }

            // Placeholder returned, and not cached, when Sources has no entry "1".
            return new Book
            {
                BookId = "1",
                Children = [],
                Text = "Fellesbestemmelser",
                Id = "1",
                Level = 1,
            };
        }

        protected static void SetBookProperties(BookSource source, Book book)
        {
            book.Text = source.BookName;
            book.BookId = source.BookId;
            book.SetChildren(source.Children);
            // The entries are copied into a new collection, so changes to the book's collection
            // leave the source's sequence alone.
            book.SectionEntries = new ObservableCollection<ManualEntry>(source.SectionEntries);
            book.Id = source.BookId;
        }

        public Book GetOrientationBook()
        {
            if (_orientationBook is not null)
                return _orientationBook;

            this.Sources.TryGetValue("0", out var source);
            if (source is not null)
            {
                // Unlike GetCommonBook, the return value of ReadOneFile is ignored here; the book
                // is built from the dictionary's source object whatever the read returned.
                if (!source.IsInitialized)
                    ReadOneFile(source.Path);

                var orientationBook = new Book();
                SetBookProperties(source, orientationBook);

                _orientationBook = orientationBook;
                return orientationBook;
            }

            return new Book { BookId = "0",
                Children = new List<Heading>(), 
                Text = "Orientering",
                Id = "0",
                Level = 1};
        }

        public IEnumerable<Definition> GetDefinitions(string bookId)
        {
            BookSource source = Sources.ContainsKey(bookId) ? Sources[bookId] : null;
            if (source is null)
                return Enumerable.Empty<Definition>();

            return source.Definitions;
        }

        /// <summary>
        /// Returns a deferred query, which runs against the source's headings each time it is
        /// enumerated; the book is not loaded here.
        /// </summary>
        public IEnumerable<DetailHeading> GetDetailedHeadings(Heading heading)
        {
            var source = Sources.ContainsKey(heading.BookId) ? Sources[heading.BookId] : null;
            if (source is null)
                return Enumerable.Empty<DetailHeading>();

            return source.DetailHeadings.Where(i => i.BookId == heading.BookId && i.HeadingId == heading.Id);
        }

        /// <summary>
        /// The book must appear both in GetBooks and in Sources. A book that is not yet initialized
        /// is filled through the derived InitializeBookFrom before the search.
        /// </summary>
        public DetailHeading GetDetailHeading(string bookId, string headingId, string Id)
        {
            var book = GetBooks().FirstOrDefault(i => i.Id == bookId);
            if (book == null)
                return null;
            var source = this.Sources.ContainsKey(bookId) ? this.Sources[bookId] : null;

            if (source is null)
            {
                return null;
            }

            if (!book.IsInitialized)
            {
                this.InitializeBookFrom(book, source);
            }

            return source.DetailHeadings.FirstOrDefault(i => i.BookId == bookId && i.HeadingId == headingId && i.Id == Id);
        }

        public IEnumerable<Section> GetExplanationForKeywords(DetailHeading heading, Keyword keyword)
        {
            var source = this.Sources.ContainsKey(heading.BookId) ? this.Sources[heading.BookId] : null;
            // A missing source gives null here, not an empty sequence as in the cross-book case.
            if (source is null)
                return null;

            IEnumerable<Section> explanations = null;
            if (!string.IsNullOrEmpty(keyword.ExplanationSectionId))
            {
                // An id in the form "documentGuid/sectionGuid" points to a section in another
                // book, found by that book's Guid. A Guid that matches no book gives no sections.
                if (keyword.ExplanationSectionId.Contains("/"))
                {
                    // Splits at the first slash: "g1/s2" gives document Guid "g1" and section Guid
                    // "s2".
                    var docid = keyword.ExplanationSectionId.Substring(0, keyword.ExplanationSectionId.IndexOf("/"));
                    var refId = keyword.ExplanationSectionId.Substring(keyword.ExplanationSectionId.IndexOf("/") + 1);

                    var file = this.Sources.Values.FirstOrDefault(i => i.Guid == docid);
                    if (file is null)
                        return Enumerable.Empty<Section>();
                    // The referenced book is read on demand before its manual is searched.
                    if (!file.IsInitialized)
                        this.ReadOneFile(file.Path);
                    explanations = file.CompleteManual.Where(i => i.Guid == refId);
                }
                else
                {
                    explanations = source.CompleteManual.Where(i => i.Guid == keyword.ExplanationSectionId);
                }
            }
            else
            {
                // Without an explanation id, the sections under the heading are narrowed to one
                // fixed section id.
                explanations = source.CompleteManual.Where(i => i.HeadingId == heading.HeadingId).ToList();
                explanations = explanations.Where(i => i.Id == "y3.9)");
            }

            return explanations;
        }

        public IEnumerable<Section> GetExtraWork(string bookId, string headingId = null)
        {
            var source = this.Sources.ContainsKey(bookId) ? this.Sources[bookId] : null;
            if (source is null)
                return null;

            // Only sections with one of these two fixed ids count as extra work.
            var points = source.CompleteManual.Where(i => i.Id == "y1.1)" || i.Id == "y2.1)");

            // With no heading id, only sections not tied to any heading are returned.
            if (!string.IsNullOrEmpty(headingId))
                points = points.Where(i => i.HeadingId == headingId);
            else
                points = points.Where(i => i.HeadingId == null);

            return points;
        }

        public string GetGuidePath()
        {
            // Builds the path only and does not check that the file exists.
            return Path.Combine(this.BasePath, this.Revision, "Veiledning.pdf");
        }

        public IDictionary<Keyword, List<KeywordSelection>> GetKeywordSelections(IEnumerable<Keyword> keywords)
        {
            return KeywordHelper.GetKeywordSelections(keywords);
        }

        public IEnumerable<LiteratureEntry> GetLiterature(string bookId)
        {
            BookSource source = Sources.ContainsKey(bookId) ? Sources[bookId] : null;
            if (source is null)
                return Enumerable.Empty<LiteratureEntry>();

            return source.Literature;
        }

        public IEnumerable<Section> GetManual(string bookId, string headingId = null)
        {
            var source = this.Sources.ContainsKey(bookId) ? this.Sources[bookId] : null;
            if (source is null)
                return Enumerable.Empty<Section>();

            // A heading id filters the complete manual of any book. Without one, books "0" and "1"
            // give the complete manual and every other book gives its book-level manual.
            if (!string.IsNullOrEmpty(headingId))
                return source.CompleteManual.Where(i => i.HeadingId == headingId);

            if (bookId == "0" || bookId == "1")
                return source.CompleteManual;
            else
                return source.BookManual;
        }

        /// <summary>
        /// Pairs each requested column with the selections of the matching matrix, keyed by a clone
        /// of the column. A null bookId or an unknown book gives an empty dictionary, and columns
        /// with no matching matrix are left out.
        /// </summary>
        public IDictionary<MatrixColumn, List<MatrixSelectionBase>>
            GetMatrixSelections(string bookId, IEnumerable<MatrixColumn> columns)
        {
            var matrixSelections = new Dictionary<MatrixColumn, List<MatrixSelectionBase>>();
            if (bookId is not null)
            {
                var source = Sources.ContainsKey(bookId) ? Sources[bookId] : null;
                if (source is null)
                    return matrixSelections;

                int columnCounter = 0;
                foreach (var mc in columns)
                {
                    MatrixSource matrixSource = null;

                    // Columns with a Guid match on it alone; the others must match on book,
                    // heading, section id and section number together.
                    if (mc.Guid is not null)
                        matrixSource = source?.Matrices
                            .FirstOrDefault(x => x.Column.Guid == mc.Guid);
                    else
                        matrixSource = source?.Matrices
                            .FirstOrDefault(x => x.Column.BookId == mc.BookId
                                                && x.Column.HeadingId == mc.HeadingId
                                                && x.Column.SectionId == mc.SectionId
                                                && x.Column.SectionNumber == mc.SectionNumber);

                    if (matrixSource is not null)
                    {
                        var newColumn = mc.Clone() as MatrixColumn;
                        if (newColumn.Comments is null)
                            newColumn.Comments = matrixSource.Comments;
                        // The suffix makes each Guid unique per position. Guid "abc" at the third
                        // column (counter 2) becomes "abc-2", and a column without a Guid gets a
                        // fresh random Guid plus "-2".
                        newColumn.Guid = $"{mc.Guid ?? Guid.NewGuid().ToString("D")}-{columnCounter}";
                        newColumn.ColumnNumber = columnCounter;
                        // The source's own selection list is stored, not a copy.
                        matrixSelections.Add(newColumn, matrixSource.Selections);
                    }

                    // Counts every input column, matched or not, so ColumnNumber records each
                    // column's position in the input.
                    columnCounter++;
                }
            }

            return matrixSelections;
        }

        public IEnumerable<NormRef> GetNormRefs(string bookId)
        {
            BookSource source = Sources.ContainsKey(bookId) ? Sources[bookId] : null;
            if (source is null)
                return Enumerable.Empty<NormRef>();

            return source.NormRefs;
        }

        /// <summary>
        /// Returns true when Sources.xml yields at least one book source. Any exception, such as a
        /// missing file or attribute, is swallowed and the result is false.
        /// </summary>
        public bool Initialize(bool forceUpdate = false)
        {
            var isOk = false;
            try
            {
                if (_isInitialized && !forceUpdate)
                {
                    return true;
                }

                // The caches are cleared first, so books and appendices are rebuilt from the
                // reloaded Sources.
                this._cachedAppendixList = null;
                this._cachedBooks = null;
                this._commonBook = null;
                this._orientationBook = null;

                // Without forceUpdate, existing entries are kept and new ones only fill keys that
                // are missing.
                if (Sources is null || forceUpdate)
                    Sources = new Dictionary<string, BookSource>();

                var sources = XDocument.Load(Path.Combine(_basePath, this.Revision, "Sources.xml"));
                foreach (var element in sources.Root.Elements("BookSource"))
                {
                    var source = new BookSource
                    {
                        BookId = element.Attribute("Part").Value,
                        Guid = element.Attribute("Id").Value,
                        BookName = element.Element("Name").Value,
                    };

                    // A missing QualeriaVersion counts as 1. A value that is not a number throws,
                    // and the whole load then fails.
                    source.QualeriaVersion = element.Attribute("QualeriaVersion") is not null ? int.Parse(element.Attribute("QualeriaVersion").Value) : 1;
                    source.Path = Path.Combine(_basePath, this.Revision, element.Element("FileName").Value);

                    // A missing Appendices element gives an empty list rather than null.
                    source.EmbeddedAppendices = element.Element("Appendices")?
                        .Elements("Appendix")
                        ?.Select(e => new EmbeddedAppendix
                        {
                            Code = e.Attribute("Code").Value,
                            Index = e.Attribute("Index").Value,
                            Title = e.Attribute("Title").Value
                        })
                        ?.ToList() ?? new List<EmbeddedAppendix>();

                    // When Part values repeat, the first entry wins.
                    if (!Sources.ContainsKey(source.BookId))
                        Sources.Add(source.BookId, source);
                }

                isOk = Sources.Any();
            }
            catch (Exception)
            {
            }

            if (isOk)
            {
                _isInitialized = true;
            }

            return isOk;
        }

        /// <summary>
        /// Searches the headings of every book, loading any book not yet read. Matching ignores
        /// case through ToLower, and a null criteria throws.
        /// </summary>
        public IEnumerable<DetailHeading> SearchDetailedHeadings(string criteria)
        {
            var result = new List<DetailHeading>();
            // The loop runs by index rather than foreach because ReadOneFile can add to Sources,
            // which would break an open enumerator. The entry is read again after loading.
            for (int i = 0; i < this.Sources.Count; i++)
            {
                var source = this.Sources.Values.ElementAt(i);
                if (!source.IsInitialized)
                {
                    this.ReadOneFile(source.Path);
                    source = this.Sources.Values.ElementAt(i);
                }

                var r = source.DetailHeadings.Where(x =>
                    x.Text.ToLower().Contains(criteria.ToLower()));
                result.AddRange(r);
            }

            return result;
        }

        /// <summary>
        /// Sources becomes null and the initialized flag is cleared, so the next Initialize
        /// rebuilds from the new revision's Sources.xml; until then IsValid is false. saveVersion
        /// must not be null and runs last.
        /// </summary>
        public void SetCurrentVersion(NS3420Version version, Action<NS3420Version> saveVersion)
        {
            this.CurrentVersion = version?.Version;
            this.Revision = version?.Name;
            this._isInitialized = false;
            this.Sources = null;
            saveVersion(version);
        }

        public static void SetHttpClient(HttpClient client)
        {
            _httpClient = client;
        }
    }
}
