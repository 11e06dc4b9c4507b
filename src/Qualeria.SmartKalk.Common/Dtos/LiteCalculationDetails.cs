/*
 * Holds a calculation's header data together with its default profits, VAT and tariff settings.
 * SetSettings fills the defaults and tariff values from an ICalculationSettings and overwrites
 * whatever they held. Identity, dates, contacts, floor area, the time-addition table, the grouped
 * advanced markup and BasicTimeConsumption are left for the caller to set. Nullable and
 * non-nullable members are mixed, so an unset default reads as null for most fields but as 0 for
 * DefaultSalary and the time-tariff additions.
 */
using System;
using Qualeria.Calculation.Common.Contact;
using Qualeria.Calculation.Common.Contact.Interfaces;
using Qualeria.Calculation.Common.Dtos;
using Qualeria.Calculation.Common.Format;
using Qualeria.Calculation.Common.Interfaces;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteCalculationDetails
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Unlike Id, the transaction id is nullable and may be absent.
        /// </summary>
        public Guid? TransactionId { get; set; }
        public string Name { get; set; }
        public DateTime? TenderDate { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        public string HouseType { get; set; }
        public string DrawingNo { get; set; }
        public double? TimeTariffFactorTimber { get; set; }
        public double? TimeTariffFactorMasonry { get; set; }
        public DateTime? DrawingDate { get; set; }
        public DateTime? LastRevised { get; set; }
        /// <summary>
        /// The contacts are interface references that SetSettings never touches, so they stay null
        /// unless assigned.
        /// </summary>
        public IContact SalesPerson { get; set; }
        public IContact BuildingManager { get; set; }

        //MarkUp från kalkylen default procent
        public double? DefaultProfitSalary { get; set; }
        /// <summary>
        /// Non-nullable, unlike the profit defaults beside it, so an instance that never received
        /// settings reports 0 here rather than null.
        /// </summary>
        public double DefaultSalary { get; set; }
        public double? DefaultProfitMaterial { get; set; }
        public double? DefaultProfitFasteningMaterials { get; set; }
        public double? DefaultProfitSubContractor { get; set; }
        public double? DefaultProfitSupportingMaterial { get; set; }
        public double? DefaultProfitMiscellaneous { get; set; }
        public double? DefaultProfitMachine { get; set; }
        public double? DefaultVAT { get; set; }

        public int? GrossFloorArea { get; set; }

        public TimeAdditionTableRows TimeAdittionTableData { get; set; }

        public bool ProfitsAdvancedModeIsEnabled { get; set; }

        public int? ProfitsAdvancedModeBuildingPart { get; set; }

        /// <summary>
        /// Not filled by SetSettings, even though the advanced-mode flag and building part are.
        /// </summary>
        public GroupedMarkupData ProfitsAdvancedMarkup { get; set; }

        public bool UseTimeTariff { get; set; }
        public bool UseNewTimeTariff { get; set; }
        public double TimeTariffAdditionShortLivedPieceWork { get; set; }
        public double TimeTariffAdditionMissingSerialEffect { get; set; }
        public double TimeTariffAdditionMissingRecurrence { get; set; }
        public double TimeTariffAdditionMissingStandardProduct { get; set; }
        public double TimeTariffAdditionTransportLargeMaterials { get; set; }
        public double TimeTariffAdditionNonTariffWork { get; set; }
        /// <summary>
        /// Not copied by SetSettings, unlike the six tariff additions above it, so it keeps its own
        /// value or 0.
        /// </summary>
        public double BasicTimeConsumption { get; set; }

        /// <summary>
        /// The plumber and electro tariffs each come as a nullable flag, a nullable percent and a
        /// data string, and SetSettings copies all three of each.
        /// </summary>
        public bool? UsePlumberTariff { get; set; }
        public double? PlumberTariffPercent { get; set; }
        public string PlumberTariffData { get; set; }
        public bool? UseElectroTariff { get; set; }
        public double? ElectroTariffPercent { get; set; }
        public string ElectroTariffData { get; set; }

        /// <summary>
        /// Copies the defaults and tariff settings member by member from calculationSettings; a
        /// null argument throws NullReferenceException at the first read. Calling it again
        /// overwrites earlier values, and anything the caller set on these members before the call
        /// is lost.
        /// </summary>
        public void SetSettings(ICalculationSettings calculationSettings)
        {
            // sätter sedan följande värden från calculationSettings (web sidan manag settings)
            DefaultSalary = calculationSettings.Salary;
            DefaultProfitSalary = calculationSettings.ProfitSalary;
            DefaultProfitMaterial = calculationSettings.ProfitMaterial;
            DefaultProfitFasteningMaterials = calculationSettings.ProfitFastener;
            DefaultProfitSubContractor = calculationSettings.ProfitSubContractor;
            DefaultProfitSupportingMaterial = calculationSettings.ProfitSupportingMaterial;
            DefaultProfitMiscellaneous = calculationSettings.ProfitMiscellaneous;
            DefaultProfitMachine = calculationSettings.ProfitMachine;
            DefaultVAT = calculationSettings.VAT;
            ProfitsAdvancedModeIsEnabled = calculationSettings.ProfitsAdvancedModeIsEnabled;
            ProfitsAdvancedModeBuildingPart = calculationSettings.ProfitsAdvancedModeBuildingPart;
            UseTimeTariff = calculationSettings.UseTimeTariff;
            UseNewTimeTariff = calculationSettings.UseNewTimeTariff;
            TimeTariffAdditionShortLivedPieceWork = calculationSettings.TimeTariffAdditionShortLivedPieceWork;
            TimeTariffAdditionMissingSerialEffect = calculationSettings.TimeTariffAdditionMissingSerialEffect;
            TimeTariffAdditionMissingRecurrence = calculationSettings.TimeTariffAdditionMissingRecurrence;
            TimeTariffAdditionMissingStandardProduct = calculationSettings.TimeTariffAdditionMissingStandardProduct;
            TimeTariffAdditionTransportLargeMaterials = calculationSettings.TimeTariffAdditionTransportLargeMaterials;
            TimeTariffAdditionNonTariffWork = calculationSettings.TimeTariffAdditionNonTariffWork;
            // The timber and masonry factors are declared among the header fields but are set here
            // from the settings as well.
            TimeTariffFactorTimber = calculationSettings.TimeTariffFactorTimber;
            TimeTariffFactorMasonry = calculationSettings.TimeTariffFactorMasonry;

            UsePlumberTariff = calculationSettings.UsePlumberTariff;
            PlumberTariffPercent = calculationSettings.PlumberTariffPercent;
            PlumberTariffData = calculationSettings.PlumberTariffData;
            UseElectroTariff = calculationSettings.UseElectroTariff;
            ElectroTariffPercent = calculationSettings.ElectroTariffPercent;
            ElectroTariffData = calculationSettings.ElectroTariffData;
        }
    }
}
