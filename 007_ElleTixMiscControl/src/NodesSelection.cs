/*
 * Holds a set of Node objects in insertion order with a fast membership test. A list keeps the
 * order for indexing and enumeration, while a dictionary keyed by node answers Contains; Add,
 * Remove and Clear update both together. GetSortedNodes returns the nodes ordered by their GetId
 * string.
 */
namespace ElleTix.MiscControl
{
    using System.Collections;
    using System.Collections.Generic;

    public class NodesSelection : IEnumerable
    {
        private List<Node> m_nodes = new List<Node>();
        /// <summary>
        /// Only the keys matter; the stored 0 values are never read.
        /// </summary>
        private Dictionary<Node, int> m_nodesMap = new Dictionary<Node, int>();

        public void Clear()
        {
            this.m_nodes.Clear();
            this.m_nodesMap.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_nodes.GetEnumerator();
        }

        public Node this[int index]
        {
            get
            {
                return this.m_nodes[index];
            }
        }

        public int Count
        {
            get
            {
                return this.m_nodes.Count;
            }
        }
        /// <summary>
        /// A node already present makes m_nodesMap.Add throw ArgumentException, after m_nodes has
        /// already appended it.
        /// </summary>
        public void Add(Node node)
        {
                this.m_nodes.Add(node);
                this.m_nodesMap.Add(node, 0);
        }

        public void Remove(Node node)
        {
                // List removal is a linear search and removes only the first match; removing an
                // absent node changes nothing.
                this.m_nodes.Remove(node);
                this.m_nodesMap.Remove(node);
        }

        public bool Contains(Node node)
        {
            return this.m_nodesMap.ContainsKey(node);
        }

        /// <summary>
        /// Two nodes with the same GetId make SortedList.Add throw ArgumentException; the returned
        /// list is the SortedList's Values view.
        /// </summary>
        public IList<Node> GetSortedNodes()
        {
            SortedList<string, Node> result = new SortedList<string, Node>();
            foreach (Node node in m_nodes)
                result.Add(node.GetId(), node);

            return result.Values;
        }
    }
}
