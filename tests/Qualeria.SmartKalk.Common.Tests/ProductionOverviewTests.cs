using Qualeria.Calculation.Common.Fast.DTOs;
using Qualeria.Calculation.Common.Menu;
using Qualeria.Production.Common.Dtos;
using Qualeria.Production.Common.Utils;
using Qualeria.SmartKalk.Common.Dtos.Production;
using ProductionData = Qualeria.Production.Common.Dtos.Production;

namespace Qualeria.SmartKalk.Common.Tests;

public class ProductionOverviewTests
{
    private static FastItem Resource(double cost, double profit) => new FastResource { ID = Guid.NewGuid(), UnitCost = cost, Profit = profit };

    private static FastEdge Edge(FastItem target, double quantity, FastItem? change = null) => new() { Target = target, Quantity = quantity, ConnectedCalculationItem = change };

    private static FastGroup Change(bool accepted, bool rejectedButDone, FastItem content) =>
        new() { ID = Guid.NewGuid(), IsChange = true, IsAcceptedChange = accepted, IsRejectedButDoneChange = rejectedButDone, OutEdges = [Edge(content, 1)] };

    // Element with 3 x resource (cost 10, 20 % markup): unit cost 30, unit sales 36.
    private readonly FastItem _r1 = Resource(10, 20), _r4 = Resource(5, 100), _r5 = Resource(7, 0);
    private readonly FastGroup _accepted, _rejectedButDone, _open;
    private readonly List<FastEdge> _edges;
    private readonly ProductionData _production;
    private readonly MenuItem _level1 = new() { Number = "2", Name = "Bygg" };

    public ProductionOverviewTests()
    {
        var element = new FastItem { ID = Guid.NewGuid(), Type = 'E', OutEdges = [Edge(_r1, 3)] };
        _accepted = Change(true, false, Resource(100, 10));
        _rejectedButDone = Change(false, true, Resource(50, 0));
        _open = Change(false, false, Resource(1, 0));
        _edges = [Edge(element, 2), Edge(_accepted, 1), Edge(_rejectedButDone, 1), Edge(_r4, 1, _rejectedButDone), Edge(_r5, 1, _open)];
        _production = new ProductionData
        {
            Items = { [_r1.ID] = new ProductionItem { ProgressItems = [new ProgressItem { SalesPrice = 40, InvoicedSalesPrice = 30 }] }, [_r4.ID] = new ProductionItem { ProgressItems = [new ProgressItem { SalesPrice = 5, InvoicedSalesPrice = 5 }] } },
            Changes = [new ChangeItem { ItemId = _accepted.ID, Status = ChangeStatus.Accepted, PlannedSalesPrice = 110, InvoicedAmount = 100 },
                       new ChangeItem { ItemId = _rejectedButDone.ID, Status = ChangeStatus.Approved, PlannedSalesPrice = 20 },
                       new ChangeItem { ItemId = _open.ID, Status = ChangeStatus.Accepted, PlannedSalesPrice = 999, InvoicedAmount = 999 }],
            Invoices = [Invoice(InvoiceStatus.Approved, ("2", "1", null, 60m), ("2", "", null, 7m), ("2", null, null, 3m), ("3", "1", null, 1000m)),
                        Invoice(InvoiceStatus.Draft, ("2", "1", null, 500m))],
        };
    }

    private static Invoice Invoice(InvoiceStatus status, params (string, string?, string?, decimal)[] lines) => new()
    {
        InvoiceStatus = status,
        Lines = lines.Select(l => new InvoiceLine { Level1Number = l.Item1, Level2Number = l.Item2, Level3Number = l.Item3, Amount = l.Item4 }).ToList(),
    };

    [Fact]
    public void GroupedItem_PlannedAndActualFigures()
    {
        var group = new GroupedItemDto(_production, new MenuItem { Number = "1", Name = "Vegger", Parent = _level1 }, _edges);

        // Cost: 60 + 100 (accepted) + 50 (rejected but done) + 5 (edge of a rejected-but-done change).
        Assert.Equal(215m, group.TotalPlannedCostPriceAmount);
        // Sales count accepted changes only: 72 + 110.
        Assert.Equal(182m, group.TotalPlannedSalesPriceAmount);
        Assert.Equal(-33m, group.TotalPlannedDB);
        Assert.Equal((182 - 215) / 182d, group.TotalPlannedDG!.Value, 10);
        Assert.Equal(60m, group.TotalActualCostAmount);
        Assert.Equal(175m, group.TotalActualSalesPriceAmount);
        Assert.Equal(145m, group.TotalActualInvoicedAmount);
        Assert.Equal(85m, group.TotalDB);
        Assert.False(group.IsActualCostOverruningBudgetTotal);
        Assert.False(group.IsActualIncomeNegative);
        Assert.Equal("1 Vegger", group.DisplayName);

        _production.IsInvoicedCompareMode = true;
        Assert.Equal(135m, group.TotalActualInvoicedAmount);
    }

    [Fact]
    public void ActualCost_ByInvoiceLevel_ZeroGroupTakesEmptyNumbers_DraftsLeftOut()
    {
        var zero = new MenuItem { Number = "0", Parent = _level1 };
        var level3 = new MenuItem { Number = "5", Parent = new MenuItem { Number = "1", Parent = _level1 } };
        _production.Invoices[0].Lines.Add(new InvoiceLine { Level1Number = "2", Level2Number = "1", Level3Number = "5", Amount = 4 });

        Assert.Equal(74m, new GroupedItemDto(_production, _level1, _edges).TotalActualCostAmount);
        Assert.Equal(10m, new GroupedItemDto(_production, zero, _edges).TotalActualCostAmount);
        Assert.Equal(4m, new GroupedItemDto(_production, level3, _edges).TotalActualCostAmount);
        Assert.Null(new GroupedItemDto(_production, new MenuItem { Parent = level3 }, _edges).TotalActualCostAmount);
    }

    [Fact]
    public void SubContractorChildren_GiveActualCost_AndParentsSumChildren()
    {
        var parent = new GroupedItemDto(_production, _level1, _edges);
        parent.Children.Add(new SubContractorGroupedItemDto(_production, new MenuItem { Number = "1", Parent = _level1 }, _edges, 300m));
        parent.Children.Add(new GroupedItemDto(_production, new MenuItem { Number = "1", Parent = _level1 }, [_edges[0]]));

        Assert.Equal(360m, parent.TotalActualCostAmount);
        Assert.Equal(215m + 60m, parent.TotalPlannedCostPriceAmount);
        Assert.True(parent.Children[0].IsActualCostOverruningBudgetTotal);
        Assert.True(parent.Children[0].IsActualIncomeNegative);
    }

    [Fact]
    public void CashMarginRatio_NullWithoutSales()
    {
        Assert.Equal(0.25, ProductionUtil.CalculateCashMarginRatio(75m, 100m));
        Assert.Null(ProductionUtil.CalculateCashMarginRatio(75m, 0m));
        Assert.Null(ProductionUtil.CalculateCashMarginRatio(null, 100m));
        Assert.Null(ProductionUtil.CalculateCashMarginRatio(75m, null));
    }

    [Fact]
    public void ProgressTree_TotalsOverChildren()
    {
        var root = new ProgressTreeItemDto { Price = 1, ProducedValue = 1, Children = [new() { Price = 100, ProducedValue = 60 }, new() { Children = [new() { Price = 50, ProducedValue = 20 }] }] };

        Assert.Equal((150m, 80m), (root.TotalPrice, root.TotalProducedValue));
    }

    [Fact]
    public void ProgressFilter_FromQueryAndDescription()
    {
        Assert.Null(ProgressTreeFilterDto.FromQuery("", false, null, null, null, Guid.Empty, null, Guid.Empty));

        var filter = ProgressTreeFilterDto.FromQuery("vegg", true, "2", null, "3", Guid.NewGuid(), "L", Guid.Empty)!;

        Assert.True(filter.HasFilter);
        Assert.Null(filter.PostTagId);
        Assert.Equal("L1: 2 | L3: 3 | Chapter: L | Milestone filter | \"vegg\" | Incomplete only", filter.BuildDescription());
        Assert.Equal("", new ProgressTreeFilterDto().BuildDescription());
    }
}
