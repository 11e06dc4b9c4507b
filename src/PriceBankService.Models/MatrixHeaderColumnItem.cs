/*
 * One column heading of an AlternativeMatrix header row, holding only display text.
 */
namespace PriceBankService.Models
{
    public class MatrixHeaderColumnItem
    {
        public string DisplayText { get; set; }
    }
}
