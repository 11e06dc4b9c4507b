/*
 * The subtotal figures of a summary, all held as strings: count, full costs split by salary,
 * material and subcontract, man-hours and price sum.
 */
namespace Qualeria.SmartKalk.Common.Interfaces;

public interface ISubSummary
{
    string Count { get; set; }
    string FullCostSalary { get; set; }
    string FullCostMaterial { get; set; }
    string FullCostSubCon { get; set; }
    string FullCost { get; set; }
    string ManHours { get; set; }
    string SumPrice { get; set; }
}
