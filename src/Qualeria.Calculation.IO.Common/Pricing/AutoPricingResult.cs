using System;
using System.Collections.Generic;

namespace Qualeria.Calculation.IO.Common.Pricing;

/// <summary>
/// The posts that were priced in one run, out of the PostCount posts with an NS 3420 code.
/// </summary>
public sealed record AutoPricingResult(IReadOnlyList<AutoPricedPost> Priced, int PostCount);

/// <summary>
/// One priced post and the price bank entry it was priced from.
/// </summary>
public sealed record AutoPricedPost(
    Guid PostId,
    string? PostCode,
    Guid CandidateId,
    string CandidateNs3420Code,
    string CandidateName,
    AutoPricingMatchKind Kind);

/// <summary>
/// Processed of Total posts are done.
/// </summary>
public sealed record AutoPricingProgress(int Processed, int Total);
