/*
 * Menu tree node for a calculation, with children in SubItems, built either empty or from a
 * MenuItem. The MenuItem constructor reads the item's values once, so later reassignment of the
 * MenuItem's properties is not reflected here.
 */
using System.Collections.Generic;
using Qualeria.Calculation.Common.Dtos;
using Qualeria.Calculation.Common.Menu;
using Qualeria.Calculation.Common.XML;
using Newtonsoft.Json;

namespace Qualeria.SmartKalk.Common.Dtos
{
    public class LiteLevelsStructure
    {
        /// <summary>
        /// Declared explicitly because adding the MenuItem constructor removes the implicit
        /// parameterless one.
        /// </summary>
        public LiteLevelsStructure()
        {
        }

        public LiteLevelsStructure(MenuItem menuItem)
        {
            DisplayName = menuItem.DisplayName;
            Name = menuItem.Name;
            Number = menuItem.Number;
            Level = menuItem.Level;
            EdgeCount = menuItem.EdgeCount;
            // Stores the menu type as its underlying int value.
            Type = (int)menuItem.Type;
            IsTypeAll = menuItem.IsTypeAll;
            IsUnassigned = menuItem.IsUnassigned;
            HasEdges = menuItem.HasEdges;
            NumberAsInt = menuItem.NumberAsInt;
            IsNumeric = menuItem.IsNumeric;
            HasMarkup = menuItem.HasMarkup;
            Markup = menuItem.Markup;
            MarkupData = menuItem.MarkupData;
            MarkupString = menuItem.MarkupString;
            NumberTrimmed = menuItem.NumberTrimmed;
            // FullNumber is computed once here through GetFullNumber and is not refreshed
            // afterwards.
            FullNumber = menuItem.GetFullNumber();
        }

        /// <summary>
        /// The MenuItem constructor sets neither SubItems nor NextLevelType, so both start null.
        /// </summary>
        public IEnumerable<LiteLevelsStructure> SubItems { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public int Level { get; set; }
        public int EdgeCount { get; set; }
        public int Type { get; set; }
        public bool IsTypeAll { get; set; }
        public bool IsUnassigned { get; set; }
        public bool HasEdges { get; set; }
        public int? NumberAsInt { get; set; }
        public bool IsNumeric { get; set; }
        public bool HasMarkup { get; set; }
        public float? Markup { get; set; }
        public MarkupItemDto MarkupData { get; set; }
        /// <summary>
        /// Newtonsoft.Json skips MarkupString, so its value is lost when an instance is serialized
        /// and read back.
        /// </summary>
        [JsonIgnore]
        public string MarkupString { get; set; }
        public string NumberTrimmed { get; set; }
        public string FullNumber { get; set; }
        public HbsMenuItemTypes? NextLevelType { get; set; }
    }
}
