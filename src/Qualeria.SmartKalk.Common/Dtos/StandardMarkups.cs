/*
 * Gives each new instance starting values of 400 for StandardHourlyWage, 10 for each of the seven
 * profit values and 25 for StandardVAT; all of them can be changed afterwards.
 */
namespace Qualeria.SmartKalk.Common.Dtos
{
    public class StandardMarkups
    {
        public double StandardHourlyWage { get; set; } = 400;
        public double StandardProfitWages { get; set; } = 10;
        public double StandardProfitMaterials { get; set; } = 10;
        public double StandardProfitFasteningMaterials { get; set; } = 10;
        public double StandardProfitSubcontractors { get; set; } = 10;
        public double StandardProfitMachineHire { get; set; } = 10;
        public double StandardProfitAdditionalMaterials { get; set; } = 10;
        public double StandardProfitMiscellaneous { get; set; } = 10;

        public double StandardVAT { get; set; } = 25;
    }
}
