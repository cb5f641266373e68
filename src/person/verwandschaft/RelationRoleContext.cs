/*
 * Enum of the three values a relation role context can take.
 */
namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    public enum RelationRoleContext
    {
        Normal,
        Halb,
        Stief
    }
}
