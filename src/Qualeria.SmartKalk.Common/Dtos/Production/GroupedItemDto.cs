/*
 * Models one node of a menu-group tree over a production and rolls up its planned and actual cost
 * and sales figures. The edge constructor collects the IDs of the edge targets down to two levels
 * and resolves them to production items. Planned totals add up the node's non-custom children, or
 * at a leaf the edge costs filtered by change status. Actual cost is read once and cached. It
 * comes from the children when a subcontractor child exists, otherwise from non-draft invoice
 * lines matched by the group numbers at the group's depth. Actual sales and invoiced amounts add
 * the progress amounts of the matched items to the changes linked through the edges.
 */
using Qualeria.Calculation.Common.Extensions;
using Qualeria.Calculation.Common.Interfaces;
using Qualeria.Calculation.Common.Menu;
using Qualeria.Calculation.Common.XML;
using Qualeria.Production.Common.Dtos;
using Qualeria.Production.Common.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json.Serialization;


namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class GroupedItemDto
{
	/// <summary>
	/// Filled on first read of TotalActualCostAmount; a null result is not kept, so the lookup runs
	/// again on the next read.
	/// </summary>
	private decimal? _actualCost;

	public GroupedItemDto(Qualeria.Production.Common.Dtos.Production production, MenuItem group)
	{
		Children = new List<GroupedItemDto>();
		ItemIds = new HashSet<Guid>();
		this.Production = production;
		Group = group;
	}

	public GroupedItemDto(Qualeria.Production.Common.Dtos.Production production, MenuItem group, IEnumerable<ICalculationEdge> edges)
		: this(production, group)
	{
		Edges = new ObservableCollection<ICalculationEdge>(edges);
		// Group targets expand to their children, and an element child expands one level further.
		// Element targets expand to their children, and any other target keeps its own ID. For
		// example, a group with child elements E1 and E2 gives the IDs of the children of E1 and
		// E2.
		ItemIds = new HashSet<Guid>(Edges.SelectMany(i => i.Target.IsGroup()
			? i.Target.OrderedOutEdges.SelectMany(x => x.Target.IsElement()
				? x.Target.OrderedOutEdges.Select(y => y.Target.ID)
				: new[] { x.Target.ID })
			: i.Target.IsElement()
				? i.Target.OrderedOutEdges.Select(x => x.Target.ID)
				: new[] { i.Target.ID }));
		Items = new HashSet<ProductionItem>();
		// IDs that are missing from production.Items are skipped, so Items can hold fewer entries
		// than ItemIds.
		foreach (Guid id in ItemIds)
		{
			if (production.Items.ContainsKey(id))
			{
				Items.Add(production.Items[id]);
			}
		}
	}

	/// <summary>
	/// For example, number "2" and name "Walls" give "2 Walls".
	/// </summary>
	public virtual string DisplayName => Group.Number + " " + Group.Name;

	public virtual bool IsCustom => false;

	[JsonIgnore]
	public MenuItem Group { get; set; }

	public IList<GroupedItemDto> Children { get; set; }

	[JsonIgnore]
	public IList<ICalculationEdge> Edges { get; set; }

	[JsonIgnore]
	public Qualeria.Production.Common.Dtos.Production Production { get; set; }

	[JsonIgnore]
	public HashSet<Guid> ItemIds { get; set; }

	[JsonIgnore]
	public HashSet<ProductionItem> Items { get; set; }

	public bool IsLeaf => !Children.Any();

	/// <summary>
	/// Null totals compare as 0, but the result is true only when both totals exist and actual
	/// exceeds planned.
	/// </summary>
	public bool IsActualCostOverruningBudgetTotal
	{
		get
		{
			decimal? totalActualCostAmount = TotalActualCostAmount;
			decimal? totalPlannedCostPriceAmount = TotalPlannedCostPriceAmount;
			if (totalActualCostAmount.GetValueOrDefault() > totalPlannedCostPriceAmount.GetValueOrDefault())
			{
				return totalActualCostAmount.HasValue && totalPlannedCostPriceAmount.HasValue;
			}
			return false;
		}
	}

	public bool IsActualIncomeNegative
	{
		get
		{
			decimal? totalDb = TotalDB;
			if (totalDb.GetValueOrDefault() < 0m)
			{
				return totalDb.HasValue;
			}
			return false;
		}
	}

	public virtual decimal? TotalPlannedCostPriceAmount
	{
		get
		{
			// Custom children are left out of the roll-up; when no non-custom child exists, the
			// node is treated as a leaf and sums its own edges.
			IEnumerable<GroupedItemDto> values = Children.Where(c => !c.IsCustom);
			if (values.Any())
			{
				return values.Sum(i => i.TotalPlannedCostPriceAmount);
			}
			// An edge that targets a change counts only if the change is accepted or
			// rejected-but-done. An edge with no change counts in full. Any other edge counts only
			// if it is tied to an accepted or rejected-but-done change.
			return Convert.ToDecimal(Edges.Sum(i =>
			{
				if (i.IsTargetChange())
				{
					if (((IGroup)i.Target).IsAcceptedChange || ((IGroup)i.Target).IsRejectedButDoneChange)
					{
						return i.FullCost;
					}
					return 0.0;
				}
				if (!i.IsConnectedToChange())
				{
					return i.FullCost;
				}
				if (!i.IsConnectedToAcceptedChange() && !i.IsConnectedToRejectedButDoneChange())
				{
					return 0.0;
				}
				return i.FullCost;
			}));
		}
	}

	public virtual decimal? TotalPlannedSalesPriceAmount
	{
		get
		{
			IEnumerable<GroupedItemDto> values = Children.Where(c => !c.IsCustom);
			if (values.Any())
			{
				return values.Sum(i => i.TotalPlannedSalesPriceAmount);
			}
			// Unlike cost, a rejected-but-done change adds nothing to sales; only accepted changes
			// do.
			return Convert.ToDecimal(Edges.Sum(i =>
			{
				if (i.IsTargetChange())
				{
					return (((IGroup)i.Target).IsAcceptedChange ? i.SalesPrice : 0.0);
				}
				if (!i.IsConnectedToChange())
				{
					return i.SalesPrice;
				}
				return (!i.IsConnectedToAcceptedChange()) ? 0.0 : i.SalesPrice;
			}));
		}
	}

	public double? TotalPlannedDG => ProductionUtil.CalculateCashMarginRatio(TotalPlannedCostPriceAmount, TotalPlannedSalesPriceAmount);

	/// <summary>
	/// For example, sales 1200 and cost 1000 give 200; null if either total is null.
	/// </summary>
	public decimal? TotalPlannedDB
	{
		get
		{
			decimal? totalPlannedSalesPriceAmount = TotalPlannedSalesPriceAmount;
			decimal? totalPlannedCostPriceAmount = TotalPlannedCostPriceAmount;
			if (totalPlannedSalesPriceAmount.HasValue && totalPlannedCostPriceAmount.HasValue)
			{
				return totalPlannedSalesPriceAmount.Value - totalPlannedCostPriceAmount.Value;
			}
			return null;
		}
	}

	public decimal? TotalActualCostAmount
	{
		get
		{
			if (!_actualCost.HasValue)
			{
				_actualCost = GetActualCost();
			}
			return _actualCost;
		}
	}

	public virtual decimal? TotalActualSalesPriceAmount
	{
		get
		{
			// Includes changes that are approved, accepted or invoiced to the customer, added to
			// the SalesPrice of all progress entries on the matched items.
			IEnumerable<ChangeItem> changes = GetChanges(i => i.Status is ChangeStatus.Approved or ChangeStatus.Accepted or ChangeStatus.InvoicedToCustomer);
			decimal progressSales = Items.Sum(i => i.ProgressItems.Sum(x => x.SalesPrice));
			decimal? changeSales = changes?.Sum(i => i.PlannedSalesPrice);
			if (changeSales.HasValue)
			{
				return progressSales + changeSales.Value;
			}
			return null;
		}
	}

	public virtual decimal? TotalActualInvoicedAmount
	{
		get
		{
			// Approved changes are left out here. In invoiced compare mode, progress uses
			// InvoicedSalesPrice instead of SalesPrice.
			IEnumerable<ChangeItem> changes = GetChanges(i => i.Status is ChangeStatus.Accepted or ChangeStatus.InvoicedToCustomer);
			decimal progressInvoiced = Production.IsInvoicedCompareMode
				? Items.Sum(i => i.ProgressItems.Sum(x => x.InvoicedSalesPrice))
				: Items.Sum(i => i.ProgressItems.Sum(x => x.SalesPrice));
			decimal? changesInvoiced = changes?.Sum(i => i.InvoicedAmount);
			if (changesInvoiced.HasValue)
			{
				return progressInvoiced + changesInvoiced.Value;
			}
			return null;
		}
	}

	public double? TotalDG => ProductionUtil.CalculateCashMarginRatio(TotalActualCostAmount, TotalActualInvoicedAmount);

	/// <summary>
	/// Invoiced minus actual cost, for example 900 − 1000 = −100, which makes
	/// IsActualIncomeNegative true.
	/// </summary>
	public decimal? TotalDB
	{
		get
		{
			decimal? totalActualInvoicedAmount = TotalActualInvoicedAmount;
			decimal? totalActualCostAmount = TotalActualCostAmount;
			if (totalActualInvoicedAmount.HasValue && totalActualCostAmount.HasValue)
			{
				return totalActualInvoicedAmount.Value - totalActualCostAmount.Value;
			}
			return null;
		}
	}

	public bool IsNotApprovedChange => false;

	/// <summary>
	/// Matches lines of non-draft invoices against the group number and its ancestors' numbers by
	/// depth. A group number "0" also matches an empty level number at that depth. Any level other
	/// than 1–3 returns null.
	/// </summary>
	public IEnumerable<InvoiceLine> GetGroupInvoiceLines(int level)
	{
		IEnumerable<InvoiceLine> result = null;
		switch (level)
		{
			case 1:
				result = Production.Invoices.Where(i => i.InvoiceStatus != InvoiceStatus.Draft).SelectMany(i => i.Lines).Where(i => i.Level1Number == Group.Number);
				break;
			case 2:
				// For example, group "0" under parent "3" matches lines with Level1Number "3" and
				// Level2Number "0" or empty.
				result = Production.Invoices.Where(i => i.InvoiceStatus != InvoiceStatus.Draft).SelectMany(i => i.Lines).Where(i => i.Level1Number == Group.Parent.Number && (i.Level2Number == Group.Number || (Group.Number == "0" && string.IsNullOrEmpty(i.Level2Number))));
				break;
			case 3:
				result = Production.Invoices.Where(i => i.InvoiceStatus != InvoiceStatus.Draft).SelectMany(i => i.Lines).Where(i =>
				{
					if (i.Level1Number == Group.Parent.Parent.Number && (i.Level2Number == Group.Parent.Number || (Group.Parent.Number == "0" && string.IsNullOrEmpty(i.Level2Number))))
					{
						return i.Level3Number == Group.Number || (Group.Number == "0" && string.IsNullOrEmpty(i.Level3Number));
					}
					return false;
				});
				break;
		}
		return result;
	}

	protected virtual decimal? GetActualCost()
	{
		// If any child is a subcontractor node, the sum covers every child, not only the
		// subcontractor ones.
		if (Children.Any(i => i is SubContractorGroupedItemDto))
		{
			return Children.Sum(i => i.TotalActualCostAmount);
		}
		MenuItem parent = Group.Parent;
		// A root group is level 1; each parent found adds one, so a group with a parent and a
		// grandparent is level 3.
		int level = 1;
		while (parent != null)
		{
			level++;
			parent = parent.Parent;
		}
		return GetGroupInvoiceLines(level)?.Sum(i => i.Amount);
	}

	protected IEnumerable<ChangeItem> GetChanges(Predicate<ChangeItem> predicate)
	{
		// Change edges are matched to ChangeItem.ItemId through the edge's TargetID, then filtered
		// by the caller's status predicate.
		IEnumerable<Guid> itemIds = Edges.Where(i => i.Target.IsChange()).Select(i => i.TargetID);
		return Production.Changes.Where(i => itemIds.Contains(i.ItemId) && predicate(i));
	}
}
