/*
 * Takes children through Announce and shows them through Display; one CanRemovePartner overload of
 * IPerson accepts an instance.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    public interface ICommonChildren
    {
        void Announce(IEnumerable<IPerson> children);

        void Display();
    }
}
