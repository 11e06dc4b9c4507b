namespace Qualeria.Production.Common.Utils
{
    public static class ProductionUtil
    {
        /// <summary>
        /// Cash margin ratio (DG) as a fraction: (sales - cost) / sales. Null when either value is
        /// missing or sales is 0.
        /// </summary>
        public static double? CalculateCashMarginRatio(decimal? cost, decimal? sales)
        {
            if (!cost.HasValue || !sales.HasValue || sales.Value == 0)
                return null;

            return (double)((sales.Value - cost.Value) / sales.Value);
        }
    }
}
