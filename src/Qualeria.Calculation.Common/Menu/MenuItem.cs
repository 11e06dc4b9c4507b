using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Qualeria.Calculation.Common.Dtos;
using Qualeria.Calculation.Common.XML;

namespace Qualeria.Calculation.Common.Menu
{
    /// <summary>
    /// A numbered level of the calculation menu; Parent is null at the top.
    /// </summary>
    public class MenuItem
    {
        public string Name { get; set; }

        public string Number { get; set; }

        public int Level { get; set; }

        public int EdgeCount { get; set; }

        public HbsMenuItemTypes Type { get; set; }

        public bool IsTypeAll { get; set; }

        public bool IsUnassigned { get; set; }

        /// <summary>
        /// Markup in percent, when the item has its own.
        /// </summary>
        public float? Markup { get; set; }

        public MarkupItemDto MarkupData { get; set; }

        [JsonIgnore]
        public MenuItem Parent { get; set; }

        public string DisplayName => $"{NumberTrimmed} {Name}".Trim();

        public string NumberTrimmed => Number?.Trim();

        public int? NumberAsInt => int.TryParse(NumberTrimmed, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : null;

        public bool IsNumeric => NumberAsInt.HasValue;

        public bool HasEdges => EdgeCount > 0;

        public bool HasMarkup => Markup.HasValue;

        public string MarkupString => HasMarkup ? Markup.Value.ToString("0.##", CultureInfo.InvariantCulture) + " %" : string.Empty;

        /// <summary>
        /// The numbers of the parent chain and this item, joined by ".", e.g. "2.1.3".
        /// </summary>
        public string GetFullNumber()
        {
            var numbers = new List<string>();
            for (var item = this; item != null; item = item.Parent)
            {
                numbers.Insert(0, item.Number);
            }
            return string.Join(".", numbers);
        }
    }
}
