/*
 * Keeps a local copy of NS3420 catalog revisions under a root folder, with one subfolder per
 * revision, and downloads missing revisions over HTTP. EnsureVersionAsync checks the folder, then
 * re-checks under a single-entry semaphore. It fetches the revision's Sources.xml, downloads each
 * BookSource file listed there while reporting progress, and writes Sources.xml last. A revision
 * counts as present when its folder holds Sources.xml and at least one .mpk file, and
 * GetLocallyAvailableVersions applies the same test to every subfolder. HTTP failures become
 * Ns3420CatalogException with either an unauthorized or a network cause.
 */
using System;
using System.Net;
using System.Net.Http;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using Qualeria.NS3420.Common;
using Qualeria.NS3420.Service.Interfaces;


namespace Qualeria.NS3420.Service
{
    public sealed class Ns3420DataStore : INs3420DataStore
    {
        /// <summary>
        /// Name used to get the client from the factory; that client needs a base address, because
        /// every request here uses a relative URL such as "&lt;revision&gt;/Sources.xml".
        /// </summary>
        public const string HttpClientName = "Ns3420";

        private readonly IHttpClientFactory _httpClientFactory;
        private readonly string _root;
        /// <summary>
        /// Allows one download at a time across all revisions, so two callers asking for the same
        /// revision never write the same files at once.
        /// </summary>
        private readonly SemaphoreSlim _downloadLock = new SemaphoreSlim(1, 1);

        public Ns3420DataStore(IHttpClientFactory httpClientFactory, Ns3420Options options)
        {
            _httpClientFactory = httpClientFactory;
            _root = options.DataPath;
        }

        /// <summary>
        /// The result is always the root folder, not the revision folder; the revision's files sit
        /// under root plus version.Name. The first, lock-free check lets revisions that are already
        /// present return without waiting behind another caller's download.
        /// </summary>
        public async Task<string> EnsureVersionAsync(NS3420Version version, IProgress<Ns3420DownloadProgress> progress, CancellationToken cancellationToken)
        {
            if (IsVersionAvailableLocally(version.Name))
            {
                return _root;
            }

            await _downloadLock.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // Re-check under lock — another caller may have finished the same download.
                if (IsVersionAvailableLocally(version.Name))
                {
                    return _root;
                }

                var client = _httpClientFactory.CreateClient(HttpClientName);
                var revisionName = version.Name;
                var destPath = Path.Combine(_root, revisionName);
                // The folder is created before any request, so a failed or cancelled run leaves it
                // behind; without Sources.xml it is still not reported as available.
                Directory.CreateDirectory(destPath);

                string sourcesXml;
                try
                {
                    sourcesXml = await client.GetStringAsync(revisionName + "/Sources.xml", cancellationToken).ConfigureAwait(false);
                }
                catch (HttpRequestException e)
                {
                    throw Translate(e, version);
                }

                // Only direct BookSource children count, and a BookSource without a FileName
                // element makes the Value access below throw.
                XElement sources = XElement.Parse(sourcesXml);
                List<XElement> bookSources = sources.Elements("BookSource").ToList();

                int completed = 0;
                // Reports 0 of N before the first file and then once per finished file, so three
                // books give 0/3, 1/3, 2/3, 3/3.
                progress?.Report(new Ns3420DownloadProgress(0, bookSources.Count));

                foreach (var bookSource in bookSources)
                {
                    // GetFileName drops any folder part, so a listed "books/A.mpk" is fetched as
                    // "<revision>/A.mpk" and saved flat in the revision folder.
                    var fileName = Path.GetFileName(bookSource.Element("FileName").Value);
                    try
                    {
                        await DownloadFileAsync(client, revisionName + "/" + fileName, Path.Combine(destPath, fileName), cancellationToken).ConfigureAwait(false);
                    }
                    catch (HttpRequestException e)
                    {
                        throw Translate(e, version);
                    }
                    completed++;
                    progress?.Report(new Ns3420DownloadProgress(completed, bookSources.Count));
                }

                // Sources.xml must land last: it is the marker IsVersionAvailableLocally checks for, and a
                // cancelled run must not leave a directory that looks complete but is missing its books.
                await File.WriteAllTextAsync(Path.Combine(destPath, "Sources.xml"), sourcesXml, cancellationToken).ConfigureAwait(false);

                return _root;
            }
            finally
            {
                _downloadLock.Release();
            }
        }

        public IReadOnlyList<string> GetLocallyAvailableVersions()
        {
            // A missing root means nothing has been downloaded yet, so an empty list is returned
            // instead of letting GetDirectories throw.
            if (!Directory.Exists(_root))
            {
                return Array.Empty<string>();
            }

            var dir = new DirectoryInfo(_root);
            var dirs = dir.GetDirectories();
            // Names are sorted in descending default string order, not by any version number.
            return dirs.Where(d => IsVersionAvailableLocally(d.Name)).Select(d => d.Name).OrderDescending().ToList();
        }

        /// <summary>
        /// Streams into a ".tmp" sibling and renames it only after the full copy, so an interrupted
        /// download never leaves a partial file under the final name; an existing file is replaced.
        /// </summary>
        private static async Task DownloadFileAsync(HttpClient client, string relativeUrl, string destFile, CancellationToken cancellationToken)
        {
            var tempFile = destFile + ".tmp";
            await using (Stream source = await client.GetStreamAsync(relativeUrl, cancellationToken).ConfigureAwait(false))
            await using (Stream dest = new FileStream(tempFile, FileMode.Create))
            {
                await source.CopyToAsync(dest, cancellationToken).ConfigureAwait(false);
            }
            File.Move(tempFile, destFile, overwrite: true);
        }

        private static Ns3420CatalogException Translate(HttpRequestException ex, NS3420Version version)
        {
            // 401 and 403 map to Unauthorized; every other case, including connection errors that
            // carry no status code, maps to Network.
            if (ex.StatusCode == HttpStatusCode.Unauthorized || ex.StatusCode == HttpStatusCode.Forbidden)
            {
                return new Ns3420CatalogException(Ns3420CatalogFailure.Unauthorized, "The NS3420 catalog server rejected the credential while fetching revision " + version.Name + ".", ex);
            }
            return new Ns3420CatalogException(Ns3420CatalogFailure.Network, "The NS3420 catalog revision " + version.Name + " could not be downloaded.", ex);
        }

        private bool IsVersionAvailableLocally(string revisionName)
        {
            var dir = new DirectoryInfo(Path.Combine(_root, revisionName));
            if (!dir.Exists)
            {
                return false;
            }
            var files = dir.GetFiles();
            // Both markers are required: books without Sources.xml mean an unfinished download,
            // and Sources.xml alone has no .mpk data. The extension match is case-sensitive.
            return files.Any(f => f.Name == "Sources.xml") && files.Any(f => f.Extension == ".mpk");
        }
    }
}
