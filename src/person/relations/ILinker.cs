/*
 * Link attaches a relative and reports success as a bool; Lookup returns the linked relatives.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.relations
{
    public interface ILinker
    {
        bool Link(IPerson relative);

        IEnumerable<IPerson> Lookup();
    }
}
