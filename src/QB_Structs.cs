/*
 * Holds parsed level nodes, with NodeArray keeping Node values in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace THPS_Script_Tools
{
    public class NodeArray
    {
        private string object_name;
        private List<Node> nodes = new List<Node>();

        public void addNode(Node node)
        {
            this.nodes.Add(node);
        }

        public void removeNode(int node_index)
        {
        }
    }

    /// <summary>
    /// A struct, so addNode stores a copy; its arrays and ExtraFields are references still shared
    /// with the caller.
    /// </summary>
    public struct Node
    {
        public float[] Position;
        public float[] Angles;
        public uint Name;
        public uint Class;
        public byte Type;
        public byte CollisionMode;
        public bool CreatedAtStart;
        public Dictionary<uint, string> ExtraFields;
    }
}
