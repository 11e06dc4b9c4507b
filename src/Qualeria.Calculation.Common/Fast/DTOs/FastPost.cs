namespace Qualeria.Calculation.Common.Fast.DTOs
{
    /// <summary>
    /// A post, coded by a standard such as NS 3420.
    /// </summary>
    public class FastPost : FastItem
    {
        public FastPost()
        {
            Type = 'P';
        }

        public string Code { get; set; }

        public CodeType CodeType { get; set; }

        /// <summary>
        /// The name the code has in its standard.
        /// </summary>
        public string CodeName { get; set; }

        public string Unit { get; set; }

        public string Dimension { get; set; }
    }
}
