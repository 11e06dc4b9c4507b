using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Qualeria.Calculation.Common.Interfaces;

namespace Qualeria.Calculation.Common.Fast.DTOs
{
    /// <summary>
    /// A calculation as one graph: Root and its edges down to every item. The All* lookups are
    /// built after loading, not read from the file.
    /// </summary>
    public class FastCalculation
    {
        public Guid Id { get; set; }

        public ICalculationSettings CalculationSettings { get; set; }

        public FastItem Root { get; set; }

        /// <summary>
        /// Documents and links exported with the calculation itself, listed under Id.
        /// </summary>
        public List<FastDocument> ExportedDocuments { get; set; }

        public List<FastDocumentLink> ExportedDocumentLinks { get; set; }

        [JsonIgnore]
        public IEnumerable<FastEdge> AllEdges { get; set; }

        [JsonIgnore]
        public Dictionary<Guid, FastItem> AllItems { get; set; }

        [JsonIgnore]
        public Dictionary<Guid, List<FastDocument>> AllDocuments { get; set; }

        [JsonIgnore]
        public Dictionary<Guid, List<FastDocumentLink>> AllDocumentLinks { get; set; }

        [JsonIgnore]
        public Dictionary<Guid, List<FastNobbLink>> AllNobbLinks { get; set; }
    }
}
