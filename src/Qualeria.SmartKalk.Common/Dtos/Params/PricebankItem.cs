/*
 * Describes one price bank item as a tree node: Items holds its children, and ParentId can point
 * to a parent. Price is nullable, so an item can lack a price, while ResourcePrice always holds a
 * number, zero by default. Descriptive fields such as code, chapter, source and the Nobb, Efo and
 * Nrf numbers sit beside flags for special salary, machine hours, tariff and a locked amount.
 */
using Qualeria.Calculation.Common;
using System;
using System.Collections.Generic;

namespace Qualeria.SmartKalk.Common.Dtos.Params;

public class PricebankItem
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
    public string Description { get; set; }
    public char Type { get; set; }
    public double Quantity { get; set; }
    public string Unit { get; set; }
    public double? Price { get; set; }
    public double ResourcePrice { get; set; }
    public double Amount { get; set; }
    public Guid? ParentId { get; set; }

    public string Code { get; set; }
    public string Dimension { get; set; }
    public string BuildingPart { get; set; }
    public Guid? SourceId { get; set; }
    public string ChapterName { get; set; }
    public string ChapterCode { get; set; }
    public bool HasSpecialSalary { get; set; }
    public bool IsMachineHours { get; set; }
    public string SourceType { get; set; }
    public string NobbNumber { get; set; }
    public string EfoNumber { get; set; }
    public string NrfNumber { get; set; }
    public string ResourceType { get; set; }
    public bool IsTariff { get; set; }
    public string Keywords { get; set; }
    public bool IsAmountLocked { get; set; }

    public List<PricebankItem> Items { get; set; }
}
