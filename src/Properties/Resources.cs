/*
 * Creates the ResourceManager for the Properties.Resources texts on first access and returns that
 * same instance afterwards.
 */
using System.Resources;

namespace Properties
{
	/// <summary>
	/// Access to the texts of Resources.resx.
	/// </summary>
	internal static class Resources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceManager == null)
					resourceManager = new ResourceManager("Properties.Resources", typeof(Resources).Assembly);
				return resourceManager;
			}
		}
	}
}
