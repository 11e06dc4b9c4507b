using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Qualeria.Calculation.Common;
using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.Calculation.Common.Interfaces;
using Qualeria.Utilities;

namespace Qualeria.Calculation.IO.Common.Pricing;

/// <summary>
/// Automatically prices posts that carry an NS 3420 code by matching the NS code against
/// the price bank and preferring matches whose unit and name agree with the post.
/// </summary>
public sealed class Ns3420AutoPricer
{
    /// <summary>
    /// Searched codes are not shortened below this length.
    /// </summary>
    private const int MinimumSearchCodeLength = 5;

    private readonly INs3420PriceCandidateSource _source;

    public Ns3420AutoPricer(INs3420PriceCandidateSource source)
    {
        ArgumentNullException.ThrowIfNull(source);
        _source = source;
    }

    /// <summary>
    /// Automatically price all posts with an NS 3420 code.  The
    /// <paramref name="applyAsync"/> callback is responsible for applying the price and
    /// should only return true when the post was actually priced.  Matching results are
    /// cached per searched NS code within a run.
    /// </summary>
    public async Task<AutoPricingResult> PriceAsync(
        FastCalculation calculation,
        Func<FastPost, PriceCandidate, CancellationToken, Task<bool>> applyAsync,
        IProgress<AutoPricingProgress>? progress,
        CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(calculation);
        ArgumentNullException.ThrowIfNull(applyAsync);

        var posts = CollectCandidatePosts(calculation);
        var priced = new List<AutoPricedPost>();

        // Cache per searched NS code (without trailing "A"), both successful matches and
        // codes shown to have no price bank entry at all.
        var match = new Dictionary<string, MatchDecision>(StringComparer.Ordinal);
        var noMatch = new HashSet<string>(StringComparer.Ordinal);

        for (var i = 0; i < posts.Count; i++)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var post = posts[i];
            var nsCode = TrimPricedVariantSuffix(post.Code);
            if (!noMatch.Contains(nsCode))
            {
                if (!match.TryGetValue(nsCode, out var decision))
                {
                    decision = await FindMatchAsync(post, nsCode, noMatch, cancellationToken).ConfigureAwait(false);
                }
                if (decision.Candidate is not null && await applyAsync(post, decision.Candidate, cancellationToken).ConfigureAwait(false))
                {
                    match[nsCode] = decision;
                    priced.Add(new AutoPricedPost(
                        post.ID,
                        post.Code,
                        decision.Candidate.Id,
                        decision.Candidate.Ns3420Code,
                        decision.Candidate.Name,
                        decision.Kind));
                }
            }
            progress?.Report(new AutoPricingProgress(i + 1, posts.Count));
        }

        return new AutoPricingResult(priced, posts.Count);
    }

    private async Task<MatchDecision> FindMatchAsync(
        FastPost post,
        string nsCode,
        HashSet<string> noMatch,
        CancellationToken cancellationToken)
    {
        var exact = await SearchMatchesAsync(nsCode, cancellationToken).ConfigureAwait(false);
        if (exact.Count == 1)
        {
            return new MatchDecision(exact[0], AutoPricingMatchKind.ExactCode);
        }
        if (exact.Count > 1)
        {
            return PickFromExactMatches(exact, post);
        }

        return await FindNearestMatchAsync(post, nsCode, noMatch, cancellationToken).ConfigureAwait(false);
    }

    private async Task<MatchDecision> FindNearestMatchAsync(
        FastPost post,
        string nsCode,
        HashSet<string> noMatch,
        CancellationToken cancellationToken)
    {
        // No exact match, try shorter codes that wildcard match (e.g. 321A.115 when the
        // post has 321A.114).  Stop searching when the code becomes shorter than the
        // minimum code length, or when that shorter code has already been shown to have no
        // matches at all.
        var codeToSearch = nsCode;
        var nearest = new List<PriceCandidate>();
        while (nearest.Count == 0 && codeToSearch.Length > MinimumSearchCodeLength)
        {
            codeToSearch = codeToSearch[..^1];
            if (noMatch.Contains(codeToSearch))
            {
                break;
            }
            nearest = await SearchMatchesAsync(codeToSearch, cancellationToken).ConfigureAwait(false);
        }

        if (nearest.Count == 1)
        {
            return new MatchDecision(nearest[0], AutoPricingMatchKind.NearestCode);
        }
        if (nearest.Count > 1)
        {
            var decision = PickByNameOrDimension(nearest, post);
            if (decision.Candidate is not null)
            {
                return decision;
            }
            return default;
        }
        noMatch.Add(nsCode);
        noMatch.Add(codeToSearch);
        return default;
    }

    /// <summary>
    /// Multiple entries for the same NS code: prefer the one whose unit fits the post, then
    /// the one with the highest price.
    /// </summary>
    private static MatchDecision PickFromExactMatches(List<PriceCandidate> exact, FastPost post)
    {
        var byUnit = exact.Where(c => StringUtils.CompareUnits(c.Unit, post.Unit)).ToList();
        if (byUnit.Count == 1)
        {
            return new MatchDecision(byUnit[0], AutoPricingMatchKind.ExactCodeUnitTieBreak);
        }
        return new MatchDecision(
            (byUnit.Count > 1 ? byUnit : exact).OrderByDescending(c => c.Price).First(),
            AutoPricingMatchKind.ExactCodeHighestPrice);
    }

    /// <summary>
    /// Pick among the matches found when shortening the searched code: name first (against
    /// the post name and its code name), then dimension, then unit.
    /// </summary>
    private static MatchDecision PickByNameOrDimension(List<PriceCandidate> nearest, FastPost post)
    {
        var byName = nearest.FirstOrDefault(c => string.Equals(c.Name, post.Name, StringComparison.OrdinalIgnoreCase));
        if (byName is not null)
        {
            return new MatchDecision(byName, AutoPricingMatchKind.NearestCodeByName);
        }
        if (!string.IsNullOrEmpty(post.CodeName))
        {
            var byCodeName = nearest.FirstOrDefault(c => string.Equals(c.Name, post.CodeName, StringComparison.OrdinalIgnoreCase));
            if (byCodeName is not null)
            {
                return new MatchDecision(byCodeName, AutoPricingMatchKind.NearestCodeByName);
            }
        }

        if (!string.IsNullOrEmpty(post.Dimension))
        {
            var byDimension = nearest.FirstOrDefault(
                c => string.Equals(c.Dimension ?? "", post.Dimension, StringComparison.OrdinalIgnoreCase));
            if (byDimension is not null)
            {
                return new MatchDecision(byDimension, AutoPricingMatchKind.NearestCodeByDimension);
            }
        }

        if (!string.IsNullOrEmpty(post.Unit))
        {
            var byUnit = nearest
                .Where(c => StringUtils.CompareUnits(c.Unit, post.Unit))
                .OrderByDescending(c => c.Price)
                .FirstOrDefault();
            if (byUnit is not null)
            {
                return new MatchDecision(byUnit, AutoPricingMatchKind.NearestCodeByUnit);
            }
        }

        return default;
    }

    private async Task<List<PriceCandidate>> SearchMatchesAsync(string nsCode, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(nsCode))
        {
            return new List<PriceCandidate>();
        }
        var candidates = await _source.SearchByNsCodeAsync(nsCode, cancellationToken).ConfigureAwait(false)
                         ?? (IReadOnlyList<PriceCandidate>)Array.Empty<PriceCandidate>();
        // Verify every candidate with the wildcard matching.
        return candidates.Where(c => Ns3420CodeMatcher.IsMatch(c.Ns3420Code, nsCode)).ToList();
    }

    private static string TrimPricedVariantSuffix(string? code) => code!.TrimEnd('A');

    private static List<FastPost> CollectCandidatePosts(FastCalculation calculation)
    {
        var posts = new List<FastPost>();
        void Visit(ICalculationItem? item)
        {
            if (item?.OutEdges is null)
            {
                return;
            }
            foreach (var edge in item.OutEdges)
            {
                if (edge is not FastEdge fast || fast.Target is null)
                {
                    continue;
                }
                if (fast.Target is FastPost post
                    && !string.IsNullOrEmpty(post.Code)
                    && post.CodeType == CodeType.NS3420)
                {
                    posts.Add(post);
                }
                Visit(fast.Target);
            }
        }
        Visit(calculation.Root);
        return posts;
    }

    private readonly record struct MatchDecision(PriceCandidate? Candidate, AutoPricingMatchKind Kind);
}

/// <summary>
/// Matching of NS 3420 codes where the searched code may contain 'x' or '-' wildcards.
/// </summary>
public static class Ns3420CodeMatcher
{
    /// <summary>
    /// True when <paramref name="candidateCode"/> matches <paramref name="searchedCode"/>,
    /// where 'x' and '-' in the searched code match any character.  Characters are compared
    /// in order until the end of the shorter code is reached.
    /// </summary>
    public static bool IsMatch(string? candidateCode, string? searchedCode)
    {
        if (string.IsNullOrEmpty(candidateCode) || string.IsNullOrEmpty(searchedCode))
        {
            return false;
        }

        for (var c = 0; c < searchedCode.Length && c < candidateCode.Length; c++)
        {
            switch (searchedCode[c])
            {
                case '-':
                case 'x':
                    // Wildcard, matches any character
                    break;
                default:
                    if (searchedCode[c] != candidateCode[c])
                    {
                        return false;
                    }
                    break;
            }
        }
        return true;
    }
}
