/*
 * Header of an AlternativeMatrix, with alternative text, a dimension and the list of column
 * headings.
 */
using System.Collections.Generic;

namespace PriceBankService.Models
{
    public class MatrixHeaderRow
    {
        public string AlternativeText { get; set; }
        public string Dimension { get; set; }
        public List<MatrixHeaderColumnItem> Columns { get; set; }
    }
}
