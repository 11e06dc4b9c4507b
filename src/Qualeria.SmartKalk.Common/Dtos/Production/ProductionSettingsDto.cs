/*
 * Holds a production's contract settings with an Exists flag. ContractSum is nullable, while
 * CalculatedContractSum always holds a value. The IsReadOnly and IsContractSumLocked flags are
 * carried alongside.
 */
using Qualeria.Production.Common.Dtos;

namespace Qualeria.SmartKalk.Common.Dtos.Production;

public class ProductionSettingsDto
{
    public bool Exists { get; set; }
    public ContractTypes ContractType { get; set; }
    public double PeriodHoldbackPercent { get; set; }
    public double TotalHoldbackPercent { get; set; }
    public bool IsContractSumLocked { get; set; }
    public decimal? ContractSum { get; set; }
    public decimal CalculatedContractSum { get; set; }
    public PaymentMode PaymentMode { get; set; }
    public bool IsReadOnly { get; set; }
}
