using System;

namespace Qualeria.Calculation.IO.Common.Pricing;

/// <summary>
/// A price bank entry considered as a candidate for matching a post.  The NS code is exposed
/// as a plain property.
/// </summary>
/// <param name="Id">Identity of the price bank entry.</param>
/// <param name="Ns3420Code">The NS 3420 code of the entry, e.g. 321A.111.A.</param>
/// <param name="Name">Name of the item.</param>
/// <param name="Unit">Unit of the item.</param>
/// <param name="Dimension">Dimension string, if any.</param>
/// <param name="Price">Suggested unit price.</param>
public sealed record PriceCandidate(
    Guid Id,
    string Ns3420Code,
    string Name,
    string Unit,
    string? Dimension,
    decimal Price);
