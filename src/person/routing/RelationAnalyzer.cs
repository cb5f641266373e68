using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// Analyses relations over separate networks, one for each mode; the three static instances
    /// differ only in which networks they consult.
    /// </summary>
    public class RelationAnalyzer : IRelationAnalyzer
    {
        private readonly Mode _mode;
        private readonly RelationNetwork _completeNetwork;
        private readonly RelationNetwork _withoutFriendshipsNetwork;
        private readonly RelationNetwork _consanguineNetwork;
        private readonly RelationNetwork _friendsNetwork;
        private readonly RelationNetwork _partnersNetwork;

        /// <summary>
        /// Blood links are the parents, children and siblings that are not step relatives; the
        /// partners network holds the partners and the step relatives that come with them.
        /// </summary>
        private RelationAnalyzer(Mode mode)
        {
            _mode = mode;
            _consanguineNetwork = new RelationNetwork(person => Family(person, false));
            _partnersNetwork = new RelationNetwork(person => person.Partners.Concat(Family(person, true)));
            _friendsNetwork = new RelationNetwork(person => person.Friends.Select(f => KeyValuePair.Create(f, RelationAttributes.Empty)));
            _withoutFriendshipsNetwork = new RelationNetwork(_consanguineNetwork, _partnersNetwork);
            _completeNetwork = new RelationNetwork(_withoutFriendshipsNetwork, _friendsNetwork);
        }

        /// <summary>
        /// Uses every relation, friendships included.
        /// </summary>
        public static RelationAnalyzer Complete { get; } = new RelationAnalyzer(Mode.Complete);

        public static RelationAnalyzer WithoutFriendship { get; } = new RelationAnalyzer(Mode.WithoutFriendships);

        /// <summary>
        /// Restricts itself to blood relations, so routes through partners or friends are not
        /// considered.
        /// </summary>
        public static RelationAnalyzer Consanguine { get; } = new RelationAnalyzer(Mode.Consanguine);

        private enum Mode
        {
            Complete,
            WithoutFriendships,
            Consanguine,
        }

        /// <summary>
        /// How toPerson stands to fromPerson, over the shortest route of this analyzer's network;
        /// null where there is none (or both are the same person). A kinship goes before a
        /// friendship: the complete network is searched only where the family links find nothing.
        /// </summary>
        public IRelation Analyze(IPersonRouting fromPerson, IPersonRouting toPerson)
        {
            var network = _mode == Mode.Consanguine ? _consanguineNetwork : _withoutFriendshipsNetwork;
            var edges = network.FindRoute(fromPerson, toPerson) ?? (_mode == Mode.Complete ? _completeNetwork.FindRoute(fromPerson, toPerson) : null);
            var route = edges != null && edges.Count > 0 ? new Route(edges) : null;
            return route != null && (_mode != Mode.Consanguine || route.Consanguine) ? route : null;
        }

        private static IEnumerable<KeyValuePair<IPersonRouting, RelationAttributes>> Family(IPersonRouting person, bool step)
        {
            return person.Parents.Concat(person.Children).Concat(person.Siblings).Where(link => link.Value.IsStep == step);
        }
    }
}
