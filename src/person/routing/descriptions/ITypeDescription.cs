/*
 * Common contract of the description classes: one call returning their kinship word.
 */
namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal interface ITypeDescription
    {
        string GetDescription();
    }
}
