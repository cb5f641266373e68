/*
 * Holds a person and a relative, plus two public static hooks shared by all instances: one creates
 * a VirtualPerson, the other yields all persons.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.relations
{
    public class Linker
    {
        public static System.Func<VirtualPerson> CreateVirtualPerson;
        public static System.Func<IEnumerable<IPerson>> GetAllPersons;
        private readonly IPerson person;
        private readonly IPerson relative;
    }
}
