using Qualeria.Calculation.Common;
using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.Calculation.IO.Common.Pricing;

namespace Qualeria.Calculation.IO.Common.Tests;

public class Ns3420AutoPricerTests
{
    /// <summary>Answers every search with the whole price list and records the codes searched.</summary>
    private sealed class PriceList(params PriceCandidate[] candidates) : INs3420PriceCandidateSource, IProgress<AutoPricingProgress>
    {
        public List<string> Searched { get; } = [];
        public List<AutoPricingProgress> Reports { get; } = [];

        public Task<IReadOnlyList<PriceCandidate>> SearchByNsCodeAsync(string ns3420Code, CancellationToken cancellationToken)
        {
            Searched.Add(ns3420Code);
            return Task.FromResult<IReadOnlyList<PriceCandidate>>(candidates);
        }

        public void Report(AutoPricingProgress value) => Reports.Add(value);
    }

    private static PriceCandidate Candidate(string code, string name = "", string unit = "", string? dimension = null, decimal price = 1) =>
        new(Guid.NewGuid(), code, name, unit, dimension, price);

    private static FastPost Post(string code, string name = "", string unit = "", string? codeName = null, string? dimension = null) =>
        new() { ID = Guid.NewGuid(), Code = code, CodeType = CodeType.NS3420, Name = name, Unit = unit, CodeName = codeName, Dimension = dimension };

    private static FastCalculation Calculation(params FastItem[] posts)
    {
        var group = new FastGroup { OutEdges = posts.Skip(1).Select(p => new FastEdge { Target = p }).ToList() };
        return new FastCalculation { Root = new FastItem { OutEdges = [new FastEdge { Target = posts[0] }, new FastEdge { Target = group }] } };
    }

    private static async Task<List<(string?, string, AutoPricingMatchKind)>> Price(PriceList source, FastCalculation calculation, Func<FastPost, bool>? apply = null)
    {
        var result = await new Ns3420AutoPricer(source).PriceAsync(calculation, (post, _, _) => Task.FromResult(apply?.Invoke(post) ?? true), source, CancellationToken.None);
        return result.Priced.Select(p => (p.PostCode, p.CandidateName, p.Kind)).ToList();
    }

    [Fact]
    public async Task PriceAsync_PicksEachKindOfMatch_AndReportsProgress()
    {
        var source = new PriceList(
            Candidate("AB1.11", "eksakt"),
            Candidate("CD2.22", "stk-pris", "stk", price: 50), Candidate("CD2.22", "m2-pris", " M2 ", price: 10),
            Candidate("EF3.33", "billig", "m", price: 10), Candidate("EF3.33", "dyr", "stk", price: 20),
            Candidate("GH4.441", "Gulv"), Candidate("GH4.442", "vegg"),
            Candidate("JK5.551", "Annet"), Candidate("JK5.552", "Tak"),
            Candidate("LM6.661", "a", dimension: "36x98"), Candidate("LM6.662", "b", dimension: "48x198"),
            Candidate("NP7.771", "a", "m", price: 5), Candidate("NP7.772", "b", "stk", price: 7), Candidate("NP7.773", "c", "stk", price: 9),
            Candidate("RS8.881", "eneste"));
        var calculation = Calculation(Post("AB1.11A"), Post("CD2.22", unit: "m2"), Post("EF3.33", unit: "kg"), Post("GH4.444", "Vegg"),
            Post("JK5.555", codeName: "tak"), Post("LM6.666", dimension: "48X198"), Post("NP7.777", unit: "stk"), Post("RS8.888"), Post("ZZ9.999"),
            new FastItem { OutEdges = [new FastEdge { Target = new FastPost { Code = "AB1.11" } }] });

        var priced = await Price(source, calculation);

        Assert.Equal([("AB1.11A", "eksakt", AutoPricingMatchKind.ExactCode), ("CD2.22", "m2-pris", AutoPricingMatchKind.ExactCodeUnitTieBreak),
            ("EF3.33", "dyr", AutoPricingMatchKind.ExactCodeHighestPrice), ("GH4.444", "vegg", AutoPricingMatchKind.NearestCodeByName),
            ("JK5.555", "Tak", AutoPricingMatchKind.NearestCodeByName), ("LM6.666", "b", AutoPricingMatchKind.NearestCodeByDimension),
            ("NP7.777", "c", AutoPricingMatchKind.NearestCodeByUnit), ("RS8.888", "eneste", AutoPricingMatchKind.NearestCode), ("AB1.11", "eksakt", AutoPricingMatchKind.ExactCode)], priced);
        Assert.Equal(Enumerable.Range(1, 10).Select(i => new AutoPricingProgress(i, 10)), source.Reports);
    }

    [Fact]
    public async Task Searches_TrimVariantSuffix_StopAtFiveCharacters_AndCacheByCode()
    {
        var source = new PriceList(Candidate("AB1.11", "eksakt"));
        var calculation = Calculation(Post("AB1.11AA"), Post("AB1.11"), Post("AB1.11A"), Post("ZZ9.99"), Post("ZZ9.999"), Post("QR7.7"), Post("QR7.7"));

        // A declined match is not kept, so the same code is searched again for the next post.
        var priced = await Price(source, calculation, post => post.Code != "AB1.11AA");

        Assert.Equal(["AB1.11", "AB1.11", "ZZ9.99", "ZZ9.9", "ZZ9.999", "QR7.7"], source.Searched);
        Assert.Equal(2, priced.Count);

        var none = new PriceList(Candidate("XY9.999"));
        Assert.Empty(await Price(none, Calculation(Post("XY1.23"), Post("XY1.2"))));
        Assert.Equal(["XY1.23", "XY1.2"], none.Searched);

        // Entries that fit none of one post's names still price the next post with that code, and longer codes.
        var shared = new PriceList(Candidate("GH4.441", "Gulv"), Candidate("GH4.442", "Vegg"));
        Assert.Equal([("GH4.444", "Vegg", AutoPricingMatchKind.NearestCodeByName), ("GH4.4444", "Gulv", AutoPricingMatchKind.NearestCodeByName)],
            await Price(shared, Calculation(Post("GH4.444", "Dør"), Post("GH4.444", "Vegg"), Post("GH4.4444", "Gulv"))));
    }

    [Fact]
    public void CodeMatcher_Wildcards()
    {
        Assert.True(Ns3420CodeMatcher.IsMatch("AB1.11", "ABx.-1"));
        Assert.True(Ns3420CodeMatcher.IsMatch("AB1.111", "AB1.11"));
        Assert.False(Ns3420CodeMatcher.IsMatch("AB1.11", "AB2.11"));
        Assert.False(Ns3420CodeMatcher.IsMatch("AB1.11", ""));
        Assert.False(Ns3420CodeMatcher.IsMatch(null, "AB"));
    }
}
