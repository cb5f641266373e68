/*
 * Holds a name, a comment, a sequence of persons and a function that finds an IPerson by Guid; the
 * static logger is shared by every instance.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.framework.common.logging;

namespace com.mivenia.family.businessobjects.person.relations
{
    public class Snapshot
    {
        private static readonly ILog log = LogAdapter.GetLogOfCaller();

        private readonly IEnumerable<IPerson> persons;
        private readonly Func<Guid, IPerson> personLookup;

        private readonly string name;
        private readonly string comment;
    }
}
