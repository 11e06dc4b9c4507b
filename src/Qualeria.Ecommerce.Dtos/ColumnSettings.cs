/*
 * Maps each price-file field to a column index held as a plain int. A column that is never set
 * reads as 0, just like one deliberately set to 0, so the two cases look the same.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class ColumnSettings
    {
        public int GroupNameCol { get; set; }
        public int GroupNumberCol { get; set; }
        public int NumberCol { get; set; }
        public int NameCol { get; set; }
        public int PriceCol { get; set; }
        public int UnitCol { get; set; }
        public int DiscountCol { get; set; }
        public int DimensionCol { get; set; }
        public int SupplierCol { get; set; }
        public int GtinCol { get; set; }
    }
}
