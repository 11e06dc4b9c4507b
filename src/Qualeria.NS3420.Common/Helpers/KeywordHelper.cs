using System.Collections.Generic;
using System.Linq;
using Qualeria.NS3420.Common.Dtos;

namespace Qualeria.NS3420.Common.Helpers
{
    public static class KeywordHelper
    {
        /// <summary>
        /// One selectable answer per choice the keyword carries; a keyword without choices gets an
        /// empty list.
        /// </summary>
        public static IDictionary<Keyword, List<KeywordSelection>> GetKeywordSelections(IEnumerable<Keyword> keywords)
        {
            return keywords.ToDictionary(k => k, k => (k.Choices ?? new List<string>())
                .Select(choice => new KeywordSelection { Keyword = k.Text, Text = choice })
                .ToList());
        }
    }
}
