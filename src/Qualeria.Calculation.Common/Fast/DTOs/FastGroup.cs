using Qualeria.Calculation.Common.Interfaces;

namespace Qualeria.Calculation.Common.Fast.DTOs
{
    /// <summary>
    /// A group; as a change order it carries the customer's answer.
    /// </summary>
    public class FastGroup : FastItem, IGroup
    {
        public FastGroup()
        {
            Type = 'G';
        }

        public bool IsChange { get; set; }

        public bool IsAcceptedChange { get; set; }

        public bool IsRejectedButDoneChange { get; set; }
    }
}
