using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.family.businessobjects.person
{
	/// <summary>
	/// Shared access to the texts of the library's resources.
	/// </summary>
	public static class Utils
	{
		public static readonly IResourceManager ResourceManager = ResourceManagerSupport.CreateResourceManager(Properties.Resources.ResourceManager, true);
	}
}
