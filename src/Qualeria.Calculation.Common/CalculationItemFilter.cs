using Qualeria.Calculation.Common.Menu;

namespace Qualeria.Calculation.Common
{
    /// <summary>
    /// Filter over a calculation's items, optionally scoped to a menu and one of its items.
    /// </summary>
    public class CalculationItemFilter
    {
        public CalculationItemFilter()
        {
        }

        public CalculationItemFilter(MenuRoot menuRoot)
        {
            MenuRoot = menuRoot;
        }

        public CalculationItemFilter(MenuRoot menuRoot, MenuItem menuItem) : this(menuRoot)
        {
            MenuItem = menuItem;
        }

        public MenuRoot MenuRoot { get; set; }

        public MenuItem MenuItem { get; set; }
    }
}
