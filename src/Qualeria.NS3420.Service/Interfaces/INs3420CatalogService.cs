/*
 * Declares read access to an NS3420 catalog for each revision string. Callers narrow down from
 * books to headings to detail headings by passing each level's ids down, and can also search
 * across a whole revision.
 */
using Qualeria.NS3420.Common.Client;
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

namespace Qualeria.NS3420.Service.Interfaces;

public interface INs3420CatalogService
{
    Task<Ns3420VersionsDto> GetVersionsAsync(CancellationToken cancellationToken);

    Task<NS3420MsgPackClient> GetClientAsync(string revision, CancellationToken cancellationToken);

    Task<IReadOnlyList<Ns3420BookDto>> GetBooksAsync(string revision, CancellationToken cancellationToken);

    Task<IReadOnlyList<Ns3420HeadingDto>> GetHeadingsAsync(string revision, string bookId, CancellationToken cancellationToken);

    Task<IReadOnlyList<Ns3420DetailHeadingSummaryDto>> GetDetailHeadingsAsync(string revision, string bookId, string headingId, CancellationToken cancellationToken);

    /// <summary>
    /// Takes the same book and heading ids as GetDetailHeadingsAsync plus the id of one entry, and
    /// returns its full DTO instead of a summary.
    /// </summary>
    Task<Ns3420DetailHeadingDto> GetDetailHeadingAsync(string revision, string bookId, string headingId, string id, CancellationToken cancellationToken);

    Task<IReadOnlyList<Ns3420DetailHeadingSummaryDto>> SearchAsync(string revision, string query, CancellationToken cancellationToken);
}
