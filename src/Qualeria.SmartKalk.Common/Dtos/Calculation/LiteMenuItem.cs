/*
 * Flat menu entry with a number, a name, a display name and an integer Type code.
 */
namespace Qualeria.SmartKalk.Common.Dtos.Calculation;

public class LiteMenuItem {
    public string Number { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public int Type { get; set; }
}
