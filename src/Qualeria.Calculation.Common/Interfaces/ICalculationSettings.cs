namespace Qualeria.Calculation.Common.Interfaces
{
    /// <summary>
    /// A calculation's wage, markups (percent), VAT and tariff settings.
    /// </summary>
    public interface ICalculationSettings
    {
        double Salary { get; }
        double? ProfitSalary { get; }
        double? ProfitMaterial { get; }
        double? ProfitFastener { get; }
        double? ProfitSubContractor { get; }
        double? ProfitSupportingMaterial { get; }
        double? ProfitMiscellaneous { get; }
        double? ProfitMachine { get; }
        double? VAT { get; }
        bool ProfitsAdvancedModeIsEnabled { get; }
        int? ProfitsAdvancedModeBuildingPart { get; }
        bool UseTimeTariff { get; }
        bool UseNewTimeTariff { get; }
        double TimeTariffAdditionShortLivedPieceWork { get; }
        double TimeTariffAdditionMissingSerialEffect { get; }
        double TimeTariffAdditionMissingRecurrence { get; }
        double TimeTariffAdditionMissingStandardProduct { get; }
        double TimeTariffAdditionTransportLargeMaterials { get; }
        double TimeTariffAdditionNonTariffWork { get; }
        double? TimeTariffFactorTimber { get; }
        double? TimeTariffFactorMasonry { get; }
        bool? UsePlumberTariff { get; }
        double? PlumberTariffPercent { get; }
        string PlumberTariffData { get; }
        bool? UseElectroTariff { get; }
        double? ElectroTariffPercent { get; }
        string ElectroTariffData { get; }
    }
}
