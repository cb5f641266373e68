/*
 * Handler signature that carries a new DateTime birthday and the Person it belongs to.
 */
using System;

namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonGeburtstagAenderung(DateTime newBirthday, Person subject);
}
