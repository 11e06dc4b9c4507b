/*
 * Adds plain settable paging, ordering and display options to the inherited calculation item
 * filter, with constructors that only forward to the base.
 */
using Qualeria.Calculation.Common;
using Qualeria.Calculation.Common.Menu;
using Qualeria.SmartKalk.Common.Enums;

namespace Qualeria.SmartKalk.Common.Extensions
{
    public class PagedCalculationItemFilter : CalculationItemFilter
    {
        public PagedCalculationItemFilter () : base()
        {
        }

        public PagedCalculationItemFilter (MenuRoot menuRoot) : base(menuRoot)
        {
        }

        public PagedCalculationItemFilter (MenuRoot menuRoot, MenuItem hbsMenuItem) : base (menuRoot, hbsMenuItem)
        {
        }

        /// <summary>
        /// Skip and Take default to zero and are not validated here.
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }
        public PagedCalculationItemFilterOrder Order { get; set; }
        public bool IsOrderDescending { get; set; }
        /// <summary>
        /// Stays null until it is set.
        /// </summary>
        public string PostTagString { get; set; }
        public bool ShowOnlySubcontractorResources { get; set; }
    }
}
