/*
 * Holds a production's ID, its calculation ID, contract type, period and total holdback
 * percentages as doubles, contract sum, item count, contract-sum lock flag and payment mode.
 */
using Qualeria.Production.Common.Dtos;
using System;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class ProductionCreatedDto
{
    public Guid Id { get; set; }
    public Guid CalculationId { get; set; }
    public ContractTypes ContractType { get; set; }
    public double PeriodHoldbackPercent { get; set; }
    public double TotalHoldbackPercent { get; set; }
    public decimal ContractSum { get; set; }
    public int ItemCount { get; set; }
    public bool IsContractSumLocked { get; set; }
    public PaymentMode PaymentMode { get; set; }
}
