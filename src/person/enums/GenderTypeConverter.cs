using System;
using System.ComponentModel;
using com.mivenia.family.translation.localization;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.person.enums
{
    /// <summary>
    /// Provides a gender type converter
    /// which transforms a gender enum to a human
    /// readable string via ResourceManager and vice versa.
    /// </summary>
    public class GenderTypeConverter : LocalizedEnumConverter
    {
        /// <summary>
        /// Serves every enum it is put on (also NameMachine.Gender); a member without a text shows
        /// its name.
        /// </summary>
        public GenderTypeConverter(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Resource manager access.
        /// </summary>
        private static IResourceManager resourceManager;

        private static IResourceManager ResourceManager
        {
            get
            {
                // Created lazily on first access and then reused; two threads reading this at the
                // same moment may each create one, and the last one written is kept.
                if (resourceManager == null)
                    resourceManager = ResourceManagerSupport.CreateResourceManager(GenderResources.ResourceManager, true);

                return resourceManager;
            }
        }

        protected override string Text(string memberName)
        {
            return ResourceManager.GetString(memberName);
        }
    }
}
