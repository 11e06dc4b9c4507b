/*
 * Row and cell types of AlternativeMatrix: a header row of display texts, and data rows whose
 * cells point to an alternative and an element and carry a price. Cells line up with header
 * columns only by their position in the Columns lists, since no key ties a cell to its header.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

 namespace Qualeria.PriceBank.Contracts
{
    [DataContract]
    public class HeaderRow
    {
        [DataMember]
        public string AlternativeText { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        [DataMember]
        public List<HeaderColumnItem> Columns { get; set; }

        public HeaderRow()
        {
            Columns = new List<HeaderColumnItem>();
        }
    }

    [DataContract]
    public class HeaderColumnItem
    {
        [DataMember]
        public string DisplayText { get; set; }
    }


    [DataContract]
    public class MatrixRow
    {
        [DataMember]
        public string AlternativeText { get; set; }

        [DataMember]
        public string Dimension { get; set; }

        [DataMember]
        public List<AlternativeColumnItem> Columns { get; set; }


        public MatrixRow()
        {
            Columns = new List<AlternativeColumnItem>();
        }
    }

    [DataContract]
    public class AlternativeColumnItem
    {
        [DataMember]
        public Guid AlternativeID { get; set; }

        [DataMember]
        public Guid ElementID { get; set; }

        /// <summary>
        /// Non-nullable, so a cell whose price was never set reads as 0 rather than as missing.
        /// </summary>
        [DataMember]
        public decimal Price { get; set; }
    }
}
