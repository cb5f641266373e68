/*
 * Handler signature that receives a MoveToPlace event and the Person it concerns.
 */
using com.mivenia.family.businessobjects.person.ereignis;

namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonOrtAngelegt(MoveToPlace perUmzug, Person subject);
}
