using com.mivenia.family.businessobjects.ereignis.types;
using com.mivenia.family.businessobjects.exceptions;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    /// <summary>
    /// A relation pattern that recognises a nephew relation.
    /// </summary>
    internal class NephewPattern : RelationPattern
    {
    }
}
