/*
 * Handler signature that receives only the concrete Person the notice concerns.
 */
namespace com.mivenia.family.businessobjects.person.@event
{
    public delegate void PersonGeloescht(Person subject);
}
