/*
 * Declares a static class with no members, so it holds no state or behaviour.
 */
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.ext;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
    public static class Children
    {
    }
}
