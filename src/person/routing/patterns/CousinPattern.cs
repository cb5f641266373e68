namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    /// <summary>
    /// A relation pattern that recognises a cousin relation.
    /// </summary>
    internal class CousinPattern : RelationPattern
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
