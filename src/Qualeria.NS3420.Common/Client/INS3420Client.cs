/*
 * Declares what a client offers for browsing NS3420 books of one revision: loading book sources,
 * listing books and appendices, and reading headings, manual sections, definitions, literature and
 * norm references. It also covers switching to another version. NS3420ModernClient implements it.
 */
using System.Collections.Generic;
using Qualeria.NS3420.Common.Dtos;
using Qualeria.NS3420.Common.Helpers;

namespace Qualeria.NS3420.Common.Client
{
    public interface INS3420Client
    {
        int? CurrentVersion { get; }
        /// <summary>
        /// The implementation derives this from Sources and ignores assignments.
        /// </summary>
        bool IsValid { get; set; }
        string Revision { get; }
        string BasePath { get; }
        Dictionary<string, BookSource> Sources { get; set; }
        IEnumerable<Appendix> GetAppendixList();
        IEnumerable<Book> GetBooks();
        Book GetCommonBook();
        Book GetOrientationBook();
        IEnumerable<Definition> GetDefinitions(string bookId);
        IEnumerable<DetailHeading> GetDetailedHeadings(Heading heading);
        IEnumerable<DetailHeading> SearchDetailedHeadings(string criteria);
        DetailHeading GetDetailHeading(string bookId, string headingId, string Id);
        IEnumerable<Section> GetExplanationForKeywords(DetailHeading heading, Keyword keyword);
        IEnumerable<Section> GetExtraWork(string bookId, string headingId);
        IDictionary<Keyword, List<KeywordSelection>> GetKeywordSelections(IEnumerable<Keyword> keywords);
        IEnumerable<LiteratureEntry> GetLiterature(string bookId);
        IEnumerable<Section> GetManual(string bookId, string headingId = null);
        IDictionary<MatrixColumn, List<MatrixSelectionBase>> GetMatrixSelections(string bookId, IEnumerable<MatrixColumn> columns);
        IEnumerable<NormRef> GetNormRefs(string bookId);
        /// <summary>
        /// Returns whether any book source was loaded; with forceUpdate the implementation reloads
        /// even when it is already initialized.
        /// </summary>
        bool Initialize(bool forceUpdate = false);
        void InitializeBookFrom(Book book, BookSource source);
        string GetGuidePath();
        void SetCurrentVersion(NS3420Version version, System.Action<NS3420Version> saveVersion);
    }
}
