/*
 * One body row of an AlternativeMatrix, with text and dimension followed by its priced cells.
 */
using System.Collections.Generic;

namespace PriceBankService.Models
{
    public class MatrixRow
    {
        public string AlternativeText { get; set; }
        public string Dimension { get; set; }
        public List<AlternativeColumnItem> Columns { get; set; }
    }
}
