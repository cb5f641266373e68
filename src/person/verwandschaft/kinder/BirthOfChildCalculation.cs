/*
 * Internal static class in the kinder namespace with no members declared.
 */
using com.mivenia.framework.common;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
    internal static class BirthOfChildCalculation
    {
    }
}
