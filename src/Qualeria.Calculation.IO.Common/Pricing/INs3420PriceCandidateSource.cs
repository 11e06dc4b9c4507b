/*
 * Declares one asynchronous, cancellable lookup that returns a read-only list of price candidates
 * for a given NS 3420 code string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Qualeria.Calculation.IO.Common.Pricing;

public interface INs3420PriceCandidateSource
{
    Task<IReadOnlyList<PriceCandidate>> SearchByNsCodeAsync(string ns3420Code, CancellationToken cancellationToken);
}
