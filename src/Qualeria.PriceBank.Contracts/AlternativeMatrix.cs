/*
 * Price grid for one group. HeaderRow labels the columns and each MatrixRow holds the priced cells
 * for one line; ElementGroupWithAlternativesAndChildren carries it as Matrix.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

 namespace Qualeria.PriceBank.Contracts
{
    /// <summary>
    /// Matrix to compare alternative groups
    /// </summary>
    [DataContract]
    public class AlternativeMatrix
    {
        [DataMember]
        public System.Guid GroupID { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public string VerticalHeaderText { get; set; }

        [DataMember]
        public HeaderRow HeaderRow { get; set; }

        [DataMember]
        public List<MatrixRow> Rows { get; set; }


        /// <summary>
        /// Rows starts empty only for objects built in code. DataContractSerializer does not run
        /// constructors, so a payload without Rows leaves it null.
        /// </summary>
        public AlternativeMatrix()
        {
            Rows = new List<MatrixRow>();
        }
    }
}
