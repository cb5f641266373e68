/*
 * Names the kinds of contact data and gives them localized display text through a
 * LocalizedEnumConverter subclass.
 */
using System.ComponentModel;
using com.mivenia.framework.common.services.interfaces;
using Properties;
using com.mivenia.framework.common.services;

namespace com.mivenia.family.businessobjects.person.enums
{
    [TypeConverter(typeof(TypeOfContactTypeConverter))]
    public enum TypeOfContact
    {
        LandlinePhone,
        MobilePhone,
        Telefax,
        Email,
        Website
    }

    public class TypeOfContactTypeConverter : LocalizedEnumConverter
    {
        /// <summary>
        /// Static, so one resource manager is created when the type initializes and is shared by
        /// all converter instances.
        /// </summary>
        private static readonly IResourceManager resourceManager = ResourceManagerSupport.CreateResourceManager(Resources.ResourceManager, true);

        public TypeOfContactTypeConverter()
            : base(typeof(TypeOfContact))
        {
        }

        protected override string Text(string memberName)
        {
            // The key is the prefix TypeOfContact plus the member name, so MobilePhone is looked
            // up as TypeOfContactMobilePhone.
            return resourceManager.GetString("TypeOfContact" + memberName);
        }
    }
}
