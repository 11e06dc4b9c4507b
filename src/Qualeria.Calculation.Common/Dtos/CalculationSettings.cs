using Qualeria.Calculation.Common.Interfaces;

namespace Qualeria.Calculation.Common.Dtos
{
    public class CalculationSettings : ICalculationSettings
    {
        public double Salary { get; set; }
        public double? ProfitSalary { get; set; }
        public double? ProfitMaterial { get; set; }
        public double? ProfitFastener { get; set; }
        public double? ProfitSubContractor { get; set; }
        public double? ProfitSupportingMaterial { get; set; }
        public double? ProfitMiscellaneous { get; set; }
        public double? ProfitMachine { get; set; }
        public double? VAT { get; set; }
        public bool ProfitsAdvancedModeIsEnabled { get; set; }
        public int? ProfitsAdvancedModeBuildingPart { get; set; }
        public bool UseTimeTariff { get; set; }
        public bool UseNewTimeTariff { get; set; }
        public double TimeTariffAdditionShortLivedPieceWork { get; set; }
        public double TimeTariffAdditionMissingSerialEffect { get; set; }
        public double TimeTariffAdditionMissingRecurrence { get; set; }
        public double TimeTariffAdditionMissingStandardProduct { get; set; }
        public double TimeTariffAdditionTransportLargeMaterials { get; set; }
        public double TimeTariffAdditionNonTariffWork { get; set; }
        public double? TimeTariffFactorTimber { get; set; }
        public double? TimeTariffFactorMasonry { get; set; }
        public bool? UsePlumberTariff { get; set; }
        public double? PlumberTariffPercent { get; set; }
        public string PlumberTariffData { get; set; }
        public bool? UseElectroTariff { get; set; }
        public double? ElectroTariffPercent { get; set; }
        public string ElectroTariffData { get; set; }
    }
}
