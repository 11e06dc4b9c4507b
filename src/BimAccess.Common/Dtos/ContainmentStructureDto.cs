using Newtonsoft.Json;
using System.Collections.Generic;

namespace BimAccess.Common.Dtos
{
    /// <summary>
    /// Top of the containment tree; an empty Roots list makes every lookup find nothing.
    /// </summary>
    public class ContainmentStructure
    {
        [JsonProperty("roots")]
        public List<Node> Roots { get; set; } = [];
    }

    /// <summary>
    /// A named bucket of child nodes; ContainmentStructureHelper descends into these as well as
    /// direct children.
    /// </summary>
    public class NodeGroup
    {
        [JsonProperty("group")]
        public string? Group { get; set; }

        [JsonProperty("subItems")]
        public List<Node> SubItems { get; set; } = [];
    }

    /// <summary>
    /// Lists start empty so the recursive helpers can iterate without null checks, unless the JSON
    /// supplies an explicit null.
    /// </summary>
    public class Node : SpatialInfoDto
    {
        [JsonProperty("subItems")]
        public List<Node> SubItems { get; set; } = [];

        [JsonProperty("groupedItems")]
        public List<NodeGroup> GroupedItems { get; set; } = [];
    }

    public class SpatialInfoDto
    {
        [JsonProperty("globalId")]
        public string GlobalId { get; set; } = null!;

        [JsonProperty("ifcType")]
        public string IfcType { get; set; } = null!;

        [JsonProperty("text")]
        public string? Text { get; set; }
    }
}
