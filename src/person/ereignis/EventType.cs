/*
 * Kinds of events in a person's life, converted through EventTypeConverter; NotDefined is the
 * default value 0, and Marriage and Partnership are separate members.
 */
using System.ComponentModel;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    [TypeConverter(typeof(EventTypeConverter))]
    public enum EventType
    {
        NotDefined,
        UserDefined,
        Birth,
        Christening,
        Communion,
        Confirmation,
        MoveToPlace,
        Partnership,
        Engagement,
        Marriage,
        Parting,
        Divorce,
        BirthOfChild,
        EducationDegree,
        StartOfOccupation,
        Immigration,
        Burial,
        Death,
        General
    }
}
