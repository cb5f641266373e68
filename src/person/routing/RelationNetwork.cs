using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
    internal class RelationNetwork
    {
        /// <summary>
        /// One node per routing person; the key's equality decides whether two persons share a
        /// node.
        /// </summary>
        private readonly IDictionary<IPersonRouting, RelationNode> nodes;

        /// <summary>
        /// The links of a person that this network holds, each with its attributes.
        /// </summary>
        private readonly Func<IPersonRouting, IEnumerable<KeyValuePair<IPersonRouting, RelationAttributes>>> links;

        public RelationNetwork(Func<IPersonRouting, IEnumerable<KeyValuePair<IPersonRouting, RelationAttributes>>> links)
        {
            this.nodes = new Dictionary<IPersonRouting, RelationNode>();
            this.links = links;
        }

        /// <summary>
        /// A network of the links of all the given networks.
        /// </summary>
        public RelationNetwork(params RelationNetwork[] networks)
            : this(person => networks.SelectMany(n => n.links(person)))
        {
        }

        /// <summary>
        /// The shortest route (fewest edges) from one person to the other, null where there is
        /// none. The nodes are built anew for each search, so that changed relatives count.
        /// </summary>
        public IList<Edge> FindRoute(IPersonRouting from, IPersonRouting to)
        {
            lock (this.nodes)
            {
                this.nodes.Clear();
                var previous = new Dictionary<IPersonRouting, IPersonRouting> { { from, null } };
                for (var queue = new Queue<IPersonRouting>(new[] { from }); queue.Count > 0 && !previous.ContainsKey(to); )
                {
                    var person = queue.Dequeue();
                    foreach (var relative in this.Node(person).Relatives.Where(r => !previous.ContainsKey(r)))
                    {
                        previous[relative] = person;
                        queue.Enqueue(relative);
                    }
                }
                if (!previous.ContainsKey(to))
                    return null;
                var route = new List<Edge>();
                for (var person = to; previous[person] != null; person = previous[person])
                    route.Insert(0, new Edge(previous[person], person, this.Node(previous[person])[person]));
                return route;
            }
        }

        private RelationNode Node(IPersonRouting person)
        {
            RelationNode node;
            if (!this.nodes.TryGetValue(person, out node))
            {
                this.nodes[person] = node = new RelationNode();
                foreach (var link in this.links(person))
                    node[link.Key] = link.Value;
            }
            return node;
        }
    }
}
