using System.Collections.Generic;

namespace Qualeria.Calculation.Common.Fast.DTOs
{
    /// <summary>
    /// A resource, with links to the product documents of its NOBB numbers.
    /// </summary>
    public class FastResource : FastItem
    {
        public FastResource()
        {
            Type = 'R';
        }

        public List<FastNobbLink> NobbLinks { get; set; }
    }
}
