/*
 * Handler signature that receives a Location together with the Person it concerns.
 */
using com.mivenia.family.businessobjects.location;

namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonAdresseAngelegt(Location location, Person subject);
}
