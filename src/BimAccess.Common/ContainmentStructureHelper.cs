using System;
using System.Collections.Generic;
using BimAccess.Common.Dtos;

namespace BimAccess.Common
{
    /// <summary>
    /// Searches a containment tree whose nodes hold children both directly and inside named groups,
    /// so every walk must visit both lists.
    /// </summary>
    public static class ContainmentStructureHelper
    {
        /// <summary>
        /// Returns matches in post-order: grouped descendants first, then direct descendants, then
        /// the node itself. No match gives an empty list.
        /// </summary>
        public static List<Node> FindNodes(Node parent, string type)
        {
            List<Node> nodes = [];

            foreach (NodeGroup subGroup in parent.GroupedItems)
            {
                foreach (Node subNode in subGroup.SubItems)
                {
                    nodes.AddRange(FindNodes(subNode, type));
                }
            }

            foreach (Node subNode in parent.SubItems)
            {
                nodes.AddRange(FindNodes(subNode, type));
            }

            // Type comparison ignores case, so "IfcWall" and "IFCWALL" match the same nodes.
            if (string.Equals(parent.IfcType, type, StringComparison.OrdinalIgnoreCase))
            {
                nodes.Add(parent);
            }

            return nodes;
        }

        /// <summary>
        /// Returns null for a null structure or when no root subtree holds the identifier; roots
        /// are searched in list order.
        /// </summary>
        public static Node GetNode(ContainmentStructure containmentStructure, string globalId)
        {
            if (containmentStructure == null)
            {
                return null;
            }

            foreach (Node node in containmentStructure.Roots)
            {
                Node found = FindNodeFromId(node, globalId);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first, checking the node before its descendants, so the first match in pre-order
        /// wins if identifiers repeat.
        /// </summary>
        private static Node FindNodeFromId(Node parent, string globalId)
        {
            // Identifier comparison is ordinal and case-sensitive, unlike the type match above.
            if (parent.GlobalId == globalId)
            {
                return parent;
            }

            foreach (NodeGroup subGroup in parent.GroupedItems)
            {
                foreach (Node subNode in subGroup.SubItems)
                {
                    Node found = FindNodeFromId(subNode, globalId);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }

            foreach (Node subNode in parent.SubItems)
            {
                Node found = FindNodeFromId(subNode, globalId);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
