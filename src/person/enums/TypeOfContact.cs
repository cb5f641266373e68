using System.ComponentModel;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.person.enums
{
    /// <summary>
    /// Kinds of contact data, shown through a type converter.
    /// </summary>
    [TypeConverter(typeof(TypeOfContactTypeConverter))]
    public enum TypeOfContact
    {
        LandlinePhone,
        MobilePhone,
        Telefax,
        Email,
        Website
    }

    public class TypeOfContactTypeConverter : TypeConverter
    {
        private static readonly IResourceManager resourceManager;
    }
}
