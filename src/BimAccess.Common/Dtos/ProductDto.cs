using System;
using System.Collections.Generic;

namespace BimAccess.Common.Dtos
{
    public class ProductDto
    {
        public long Id { get; set; }
        public Guid RevisionId { get; set; }
        public string GlobalId { get; set; } = null!;
        public string Type { get; set; } = null!;
        public IDictionary<string, object>? Data { get; set; }

        /// <summary>
        /// Tries "Name", then "Text", then "Description", taking the first non-null value. With no
        /// such entry, a product of type "IfcDoor" gives "No name: IfcDoor " followed by its global
        /// id.
        /// </summary>
        public string GetName()
        {
            if (Data != null)
            {
                foreach (var key in new[] { "Name", "Text", "Description" })
                {
                    if (Data.TryGetValue(key, out var value) && value != null)
                    {
                        return value.ToString() ?? "";
                    }
                }
            }
            return "No name: " + Type + " " + GlobalId;
        }
    }
}
