namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    /// <summary>
    /// A relation pattern that recognises a nephew relation.
    /// </summary>
    internal class NephewPattern : RelationPattern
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
