using Newtonsoft.Json;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Describes one picked element; the JSON names are camelCase, so renaming properties needs the
    /// attributes kept.
    /// </summary>
    public class ClickDto
    {
        [JsonProperty("expressId")]
        public int ExpressId { get; set; }

        [JsonProperty("globalId")]
        public string GlobalId { get; set; } = null!;

        [JsonProperty("ifcType")]
        public string? IfcType { get; set; }

        [JsonProperty("isAnnotation")]
        public bool IsAnnotation { get; set; }

        /// <summary>
        /// Optional, and null when the pick carries no connected object.
        /// </summary>
        [JsonProperty("connectedObjectId")]
        public string? ConnectedObjectId { get; set; }
    }
}
