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
    public class GenderTypeConverter : TypeConverter
    {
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
    }
}
