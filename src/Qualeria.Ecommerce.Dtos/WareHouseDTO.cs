/*
 * Describes a warehouse and its facility by code, name and GLN, with a combined display label.
 */
namespace Qualeria.Ecommerce.Dtos
{
    public class WareHouseDTO
    {
        public string? Warehouse { get; set; }
        public string? WarehouseName { get; set; }
        public string? Facility { get; set; }
        public string? FacilityName { get; set; }
        public string? GlnNo { get; set; }

        public string DisplayName
        {
            get
            {
                // When Warehouse is null or empty, only WarehouseName is returned. Otherwise the
                // code and name are joined with a space, so "12" and "Main" give "12 Main".
                if (string.IsNullOrEmpty(Warehouse))
                    return WarehouseName;
                return $"{Warehouse} {WarehouseName}";
            }
        }
    }
}
