/*
 * Declares a store that obtains a catalog version with progress reporting and lists the versions
 * already held locally.
 */
using Qualeria.NS3420.Common;

namespace Qualeria.NS3420.Service.Interfaces;

public interface INs3420DataStore
{
    Task<string> EnsureVersionAsync(NS3420Version version, IProgress<Ns3420DownloadProgress> progress, CancellationToken cancellationToken);
    IReadOnlyList<string> GetLocallyAvailableVersions();
}
