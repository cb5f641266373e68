/*
 * Builds the ResourceManager for the gender texts on the first read of ResourceManager and keeps
 * it in a static field for every later read.
 */
using System.Resources;

namespace com.mivenia.family.translation.localization
{
	/// <summary>
	/// Access to the gender texts of GenderResources.resx.
	/// </summary>
	internal static class GenderResources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// The base name must match the embedded resource's full name in this assembly, or
				// later lookups through this manager throw.
				if (resourceManager == null)
					resourceManager = new ResourceManager("com.mivenia.family.translation.localization.GenderResources", typeof(GenderResources).Assembly);
				return resourceManager;
			}
		}
	}
}
