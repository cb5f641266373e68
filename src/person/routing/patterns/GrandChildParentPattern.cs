using com.mivenia.family.businessobjects.ereignis.types;
using com.mivenia.family.businessobjects.exceptions;

namespace com.mivenia.family.businessobjects.person.routing.patterns
{
    /// <summary>
    /// A relation pattern for a grandchild and parent relation.
    /// </summary>
    internal class GrandChildParentPattern : RelationPattern
    {
    }
}
