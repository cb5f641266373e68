/*
 * Handler signature that receives the Person first and the new name string second.
 */
namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonNameGeaendert(Person subject, string newName);
}
