/*
 * Handler signature that receives one concrete Person, passed as extendToPerson.
 */
namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonCreated(Person extendToPerson);
}
