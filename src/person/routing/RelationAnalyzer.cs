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
        /// Uses every relation, friendships included.
        /// </summary>
        public static RelationAnalyzer Complete { get; }

        public static RelationAnalyzer WithoutFriendship { get; }

        /// <summary>
        /// Restricts itself to blood relations, so routes through partners or friends are not
        /// considered.
        /// </summary>
        public static RelationAnalyzer Consanguine { get; }

        private enum Mode
        {
            Complete,
            WithoutFriendships,
            Consanguine,
        }

        public IRelation Analyze(IPersonRouting fromPerson, IPersonRouting toPerson)
        {
            throw new System.NotImplementedException();
        }
    }
}
