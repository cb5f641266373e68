namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    /// <summary>
    /// A relation pattern for a grandchild and parent relation.
    /// </summary>
    internal class GrandChildParentPattern : RelationPattern
    {

        public override Edge DecisiveEdge()
        {
            throw new System.NotImplementedException();
        }

        public override bool IsMatch()
        {
            throw new System.NotImplementedException();
        }
    }
}
