/*
 * Male, Female and Unknown, converted through GenderTypeConverter; Male is the default value 0.
 */
using System.ComponentModel;

namespace com.mivenia.family.businessobjects.person.enums
{
    [TypeConverter(typeof(GenderTypeConverter))]
    public enum Gender
    {
        Male,
        Female,
        Unknown,
    }
}
