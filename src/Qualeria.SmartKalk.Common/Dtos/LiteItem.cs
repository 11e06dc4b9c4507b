using System;
using System.Collections.Generic;
using Qualeria.Calculation.Common;

namespace Qualeria.SmartKalk.Common.Dtos
{
    /// <summary>
    /// An estimate item. Through OutEdges, items and LiteEdge links form a nested tree.
    /// </summary>
    public class LiteItem
    {
        public string Name { get; set; }
        public Guid ID { get; set; }
        public string ItemType { get; set; }
        public string ItemSubType { get; set; }
        public Guid CalculationId { get; set; }
        public IEnumerable<LiteEdge> OutEdges { get; set; }
        public string Dimension { get; set; }
        public string TimeConsumption { get; set; }
        public string UnitTimeConsumption { get; set; }

        /// <summary>
        /// Externt artikelnummer i en databas. Såsom Ramirent, NG840 osv
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// Internt kalkylnummer som kan vara likadan som artikelnumret i en externt databas, men behöver inte.
        /// Detta fältet kan löpande nummer beroende på kalkylinstälningar.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// These four are strings here, while LiteEdge carries the same names as double.
        /// </summary>
        public string Salary { get; set; }
        public string Material { get; set; }
        public string Subcon { get; set; }
        public string Profit { get; set; }
        public string Unit { get; set; }
        public string DescriptionHtml { get; set; }
        public string UserDescriptionHtml { get; set; }
        public string InternalComment { get; set; }
        public string ExternalComment { get; set; }
        public double? Discount { get; set; }
        public double? Markup { get; set; }
        public string ArticleNumber { get; set; }
        public ArticleNumberType ArticleNumberType { get; set; }
        public double? Weight { get; set; }
        /// <summary>
        /// A long keeps no leading zeros, so a GTIN such as 0012345678905 is held as 12345678905.
        /// </summary>
        public long? GtinNumber { get; set; }
        public ResourceKind Kind { get; set; }
    }
}
