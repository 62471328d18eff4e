/*
 * Holds a grid's per-node configuration and applies it at runtime. The editor methods fill
 * nodeInfos, where each entry pairs a node index with a tagged NodeSetting. Initialize rebuilds
 * the grid's nodes, copies each setting's enabled flag onto its node and groups the nodes by tag.
 * Queries read either the grid's node list directly or the tag map that Initialize fills, so
 * GetNodes(tag) finds nothing until Initialize has run. Path requests go to GridSearch's A* search
 * on the same grid.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Cook2.Lib
{
    [RequireComponent(typeof(Grid))]
    public class GridController : MonoBehaviour
    {
        [SerializeField, HideInInspector] private Grid m_grid;
        public Grid grid
        {
            get
            {
                if (m_grid == null)
                {
                    // GetComponentInChildren also checks this object itself, where
                    // RequireComponent guarantees a Grid, so the lookup runs once and later reads
                    // use the cached field.
                    m_grid = GetComponentInChildren<Grid>();
                }
                return m_grid;
            }
        }

        /// <summary>
        /// Reads grid.nodes directly rather than going through grid.GetNode.
        /// </summary>
        public GridNode this[int index] { get { return grid.nodes[index]; } }

        public void Initialize()
        {
            // Nodes are regenerated first so that the settings below are applied to the fresh node
            // objects.
            grid.GenerateNodes();
            for (int i = 0; i < nodeInfos.Count; i++)
            {
                NodeSetting setting = nodeInfos[i].setting;
                GridNode node = grid.GetNode(nodeInfos[i].index);
                node.isEnabled = setting.isEnabled;
                // A tag's list is created when the first node with that tag is seen, and later
                // nodes with the same tag are appended. The map therefore holds nodes in nodeInfos
                // order, which AddNodeInfo keeps sorted by index.
                if (!m_nodeDic.ContainsKey(setting.tag))
                {
                    m_nodeDic[setting.tag] = new List<GridNode>();
                }
                m_nodeDic[setting.tag].Add(node);
            }
        }
        public GridNode GetNode(int index)
        {
            return grid.GetNode(index);
        }
        public GridNode[] GetNodes(string tag)
        {
            // Returns null, not an empty array, for a tag that no node carried at Initialize;
            // otherwise returns a new array copy, so changes to it leave the map alone.
            if (!m_nodeDic.ContainsKey(tag))
            {
                return null;
            }
            return m_nodeDic[tag].ToArray();
        }
        public List<GridNode> GetNodes(System.Func<GridNode, bool> filtering)
        {
            // Walks every node in grid order and keeps those the predicate accepts; the result is
            // a new list, empty if none match.
            List<GridNode> nodeList = new List<GridNode>();
            for (int i = 0; i < grid.nodes.Count; i++)
            {
                if (filtering(grid.nodes[i]))
                {
                    nodeList.Add(grid.nodes[i]);
                }
            }
            return nodeList;
        }
        public List<GridEdge> SearchAStar(int startIndex, int endIndex)
        {
            return GridSearch.SearchAStar(grid, startIndex, endIndex);
        }
        public void SetAllNode(System.Action<GridNode> setCallback)
        {
            for (int i = 0; i < grid.nodes.Count; i++)
            {
                setCallback(grid.nodes[i]);
            }
        }        

        [System.Serializable]
        public class NodeSetting
        {
            public string tag;
            public bool isEnabled;
            public Color color = Color.white;
        }

        [System.Serializable]
        public class NodeInfo
        {
            public int index;
            public NodeSetting setting;
        }
        public List<NodeSetting> nodeSettings;
        public List<NodeInfo> nodeInfos;
        // 에디터 메서드
        public void AddNodeInfo(int nodeIndex, string tag)
        {
            // Finds the setting by tag, or creates and registers a new one, so entries with the
            // same tag share one NodeSetting instance.
            NodeSetting setting = GetNodeSetting(tag);
            this.nodeInfos.Add(new NodeInfo { setting = setting, index = nodeIndex });
            // Re-sorting after every add keeps nodeInfos ordered by node index; an existing entry
            // with the same index is not replaced.
            this.nodeInfos.Sort((a, b) => { return a.index.CompareTo(b.index); });
        }
        public void RemoveNodeInfo(int nodeIndex)
        {
            // Removes only the first entry whose index matches; an index that is not present
            // leaves the list unchanged.
            for (int i = 0; i < nodeInfos.Count; i++)
            {
                if (nodeInfos[i].index == nodeIndex)
                {
                    nodeInfos.RemoveAt(i);
                    break;
                }
            }
        }
        public NodeSetting NewNodeSetting(string tag)
        {
            // The new setting starts with isEnabled false and color white.
            NodeSetting setting = new NodeSetting { tag = tag };
            nodeSettings.Add(setting);
            return setting;
        }
        public List<string> GetNodeTypeStrings()
        {
            List<string> stringList = new List<string>();
            for (int i = 0; i < nodeSettings.Count; i++)
            {
                stringList.Add(nodeSettings[i].tag);
            }
            return stringList;
        }

        private NodeSetting GetNodeSetting(string tag)
        {
            for (int i = 0; i < nodeSettings.Count; i++)
            {
                if (nodeSettings[i].tag == tag)
                {
                    return nodeSettings[i];
                }
            }
            // An unknown tag is not an error: a setting for it is created and added to
            // nodeSettings.
            return NewNodeSetting(tag); 
        }

        // tag - List<GridNode>
        private Dictionary<string, List<GridNode>> m_nodeDic = new Dictionary<string, List<GridNode>>();
    }
    [System.Serializable]
    public class GridEdge
    {
        /// <summary>
        /// Node indices at both ends of the edge; GridSearch follows nextIndex forward and follows
        /// prevIndex backward when it rebuilds a path.
        /// </summary>
        public int prevIndex;
        public int nextIndex;
        public float cost;
    }

    [System.Serializable]
    public class GridNode
    {
        public int index;
        public Point point;
        public Vector3 center;
        public bool isEnabled = true;
        /// <summary>
        /// Outgoing edges; the search reads nextIndex from each one to find neighbours.
        /// </summary>
        public List<GridEdge> edges = new List<GridEdge>();
    }
}
