/*
 * Handler signature that receives only the affected person, typed as IPerson.
 */
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonChange(IPerson subject);
}
