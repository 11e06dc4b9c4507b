/*
 * Carries a pricing call: a warehouse, customer and items go in, and a success flag, error
 * messages and priced items come back.
 */
using System.Collections.Generic;
				
namespace Qualeria.Ecommerce.Dtos
{
    public class PriceRequest
    {
        public WareHouseDTO WareHouse { get; set; }
        public CustomerDTO Customer { get; set; }
        public List<PriceRequestItem> Items { get; set; } = new();
    }

    public class PriceResponse
    {
        public bool Ok { get; set; }
        /// <summary>
        /// Unlike Items, Errors has no initializer, so it stays null until assigned.
        /// </summary>
        public List<string> Errors { get; set; }
        public List<PriceResponseItem> Items { get; set; } = new();
    }
}
