using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// representation of contact data: email, telefax, phone, cell, homepage
    /// </summary>
    public interface IContact : ISerializable
    {
        /// <summary>
        /// Kind of contact data, such as phone or email.
        /// </summary>
        TypeOfContact Type { get; }

        string Display { get; set; }

        bool Valid { get; set; }
    }
}
