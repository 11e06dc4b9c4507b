/*
 * Declares one asynchronous step that turns a parse request DTO into a parsed state DTO.
 */
using Qualeria.SmartKalk.Common.Dtos.Ns3420;

namespace Qualeria.NS3420.Service.Interfaces;

public interface INs3420SelectionParser
{
    Task<Ns3420ParsedStateDto> ParseAsync(Ns3420ParseRequestDto request, CancellationToken cancellationToken);
}
