/*
 * Internal static class holding only a private static log adapter field.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.family.businessobjects.organisation;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    internal static class RelationFailure
    {
        private static readonly ILogAdapter log;
    }
}
