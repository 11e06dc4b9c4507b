/*
 * Declares one asynchronous step that turns a compose request DTO into a compose result DTO.
 */
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

namespace Qualeria.NS3420.Service.Interfaces;

public interface INs3420SelectionComposer
{
    Task<Ns3420ComposeResultDto> ComposeAsync(Ns3420ComposeRequestDto request, CancellationToken cancellationToken);
}
