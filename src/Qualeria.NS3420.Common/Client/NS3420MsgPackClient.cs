/*
 * Loads book sources from MessagePack files with the "mpk" extension and keeps them in the shared
 * Sources map by book id. GetOneFile returns a cached source if it is already initialized.
 * Otherwise it deserializes the stream, stores or replaces the map entry, copies embedded appendix
 * content into matching cached appendices, then flags the source initialized and records its file
 * path. InitializeBookFrom reads the file at source.Path only when the given source is not yet
 * initialized, copies the loaded data into that source, and then fills in and flags the book.
 */
using System;
using System.Net.Http;
using Qualeria.NS3420.Common.Dtos;
using System.IO;
using System.Net.Http.Headers;
using System.Linq;
using MessagePack;
using MessagePack.Resolvers;

namespace Qualeria.NS3420.Common.Client {
    public class NS3420MsgPackClient : NS3420ModernClient {
        public NS3420MsgPackClient(string basePath, NS3420Version version) : base(basePath, version) {
            _extension = "mpk";
        }

        /// <summary>
        /// The cache is checked with the bookId argument, but the loaded source is stored under the
        /// BookId read from the file.
        /// </summary>
        protected override BookSource GetOneFile(FileStream stream, string bookId) {
            Sources.TryGetValue(bookId, out BookSource old);
            if (old != null && old.IsInitialized) {
                return old;
            }
            // The contractless resolver maps members by name, so BookSource and its members need
            // no MessagePack key attributes.
            BookSource source = MessagePackSerializer.Deserialize<BookSource>(stream, MessagePackSerializerOptions.Standard.WithResolver(ContractlessStandardResolver.Instance));
            if (!Sources.ContainsKey(source.BookId)) {
                Sources.Add(source.BookId, source);
            }
            else if (old == null || !old.IsInitialized) {
                Sources[source.BookId] = source;
            }
            // The appendix merge runs on every fresh load, before the source is flagged
            // initialized.
            UpdateEmbeddedAppendices(source);
            source.IsInitialized = true;
            // The file path is stored so that InitializeBookFrom can reopen this file later.
            source.Path = stream.Name;
            return source;
        }

        /// <summary>
        /// Copies content from each loaded appendix onto the cached appendix with the same Code and
        /// Index, so objects already held elsewhere get the new data. It does nothing when the
        /// cache is null or empty, and skips appendices that have no cached match.
        /// </summary>
        private void UpdateEmbeddedAppendices(BookSource source) {
            if (_cachedAppendixList != null && _cachedAppendixList.Any()) {
                foreach (EmbeddedAppendix app in source.EmbeddedAppendices) {
                    EmbeddedAppendix cachedApp = _cachedAppendixList.FirstOrDefault(i => {
                        return i.Code == app.Code && i.Index == app.Index;
                    }) as EmbeddedAppendix;
                    if (cachedApp != null) {
                        cachedApp.Guid = app.Guid;
                        cachedApp.Heading = app.Heading;
                        // Markups is copied into a new list, while Sections is shared by
                        // reference.
                        cachedApp.Markups = app.Markups.ToList();
                        cachedApp.Sections = app.Sections;
                        cachedApp.Type = app.Type;
                        cachedApp.Title = app.Title;
                    }
                }
            }
        }

        public override void InitializeBookFrom(Book book, BookSource source) {
            if (!source.IsInitialized) {
                using (FileStream stream = new FileStream(source.Path, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    BookSource bookSource = GetOneFile(stream, book.Id);
                    if (bookSource != null) {
                        source.SetFromSource(bookSource);
                    }
                }
            }
            SetBookProperties(source, book);
            book.IsInitialized = true;
        }
    }
}
