/*
 * Filter settings for a calculation list: search text, selected level, calculation id, order and a
 * descending flag.
 */
namespace Qualeria.SmartKalk.Common.Interfaces;

public interface ICalculationFilter
{
    string SearchString { get; set; }
    string SelectedLevelString { get; set; }
    string SelectedCalcId { get; set; }
    string Order { get; set; }
    bool IsDesc { get; set; }
}
