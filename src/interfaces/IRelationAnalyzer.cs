/*
 * Works out how one routable person is related to another and returns the result as an IRelation.
 */
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IRelationAnalyzer
    {
        IRelation Analyze(IPersonRouting fromPerson, IPersonRouting toPerson);
    }
}
