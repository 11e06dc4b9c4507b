/*
 * String form of a sub-summary for ISubSummary; the seven figures are text, so any formatting or
 * parsing happens outside this class.
 */
using Qualeria.SmartKalk.Common.Interfaces;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class SubSummary : ISubSummary
    {
        public string Count { get; set; }
        public string FullCostSalary { get; set; }
        public string FullCostMaterial { get; set; }
        public string FullCostSubCon { get; set; }
        public string FullCost { get; set; }
        public string ManHours { get; set; }
        public string SumPrice { get; set; }
    }
}
