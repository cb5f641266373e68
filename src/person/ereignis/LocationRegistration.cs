/*
 * Two static delegates: one maps a string to a Guid, the other maps a Guid to an ILocation; both
 * are shared across the process.
 */
using com.mivenia.family.businessobjects.location;
using System;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    public static class LocationRegistration
    {
        private static Func<string, Guid> registerLocation;
        private static Func<Guid, ILocation> lookupLocation;
    }
}
