/*
 * Something with a Guid identity whose state can be taken as a BoSnapshot and later written back
 * from one.
 */
using com.mivenia.family.businessobjects.common;
using System;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IRelatable
    {
        Guid Id { get; }
        BoSnapshot CreateSnapshot();
        void RestoreFromSnapshot(BoSnapshot snapshot);
    }
}
