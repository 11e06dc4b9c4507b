using System;
using Newtonsoft.Json;

namespace Qualeria.Calculation.Common.Fast.DTOs
{
    /// <summary>
    /// A document attached to an item; its bytes are stored beside the calculation as "{ID}.htf".
    /// </summary>
    public class FastDocument
    {
        public Guid ID { get; set; }

        public Guid OwnerID { get; set; }

        public FastDocumentVersion CurrentDocumentVersion { get; set; } = new();
    }

    public class FastDocumentVersion
    {
        [JsonIgnore]
        public Lazy<byte[]> Bytes { get; set; }
    }

    /// <summary>
    /// An item's link to a document; its bytes are stored as "{ID}.htf".
    /// </summary>
    public class FastDocumentLink
    {
        public Guid ID { get; set; }

        public Guid OwnerID { get; set; }

        public FastDocument Document { get; set; }
    }

    /// <summary>
    /// A resource's link to the product document of a NOBB number.
    /// </summary>
    public class FastNobbLink
    {
        public Guid OwnerID { get; set; }

        public FastNobbDoc NobbDoc { get; set; }
    }

    /// <summary>
    /// A NOBB product document; its bytes are stored as "{DocumentID}.htf".
    /// </summary>
    public class FastNobbDoc
    {
        public Guid DocumentID { get; set; }

        public FastDocument Document { get; set; }
    }
}
