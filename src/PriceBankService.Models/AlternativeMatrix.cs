/*
 * A group's grid: a header row of column labels above rows of cells, each holding an element ID
 * and a price.
 */
using System.Collections.Generic;

namespace PriceBankService.Models
{
    public class AlternativeMatrix
    {
        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public string VerticalHeaderText { get; set; }
        public MatrixHeaderRow HeaderRow { get; set; }
        public List<MatrixRow> Rows { get; set; }
    }
}
