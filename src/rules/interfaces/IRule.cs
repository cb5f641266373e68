/*
 * Rule over objects of type T: it validates one object into a status facility, optionally holding
 * an integer limit or mapping to a counter object.
 */
using com.mivenia.family.businessobjects.interfaces;

namespace com.mivenia.family.businessobjects.rules.interfaces
{
    public interface IRule<T> : IRuleData
    {
        void Validate(IBusinessobjectStatusFacility<T> bosf, T objectToValidate);

        bool HasIntLimit { get; }
        void SetIntLimit(int i);
        int? GetIntLimit();

        bool HasCounterObject { get; }
        T CounterObject(T thisObject);
    }
}   
