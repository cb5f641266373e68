// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;
using System.Globalization;
using com.mivenia.framework.common.services.interfaces;

namespace com.mivenia.framework.common.services
{
	/// <summary>
	/// Wraps a .NET resource manager as an IResourceManager.
	/// </summary>
	public static class ResourceManagerSupport
	{
		/// <summary>
		/// The returned manager looks keys up for the current UI culture. With keyIfMissing set,
		/// a key without text gives back the key itself, otherwise null. The resources also become
		/// known to ResourceService.Instance.
		/// </summary>
		public static IResourceManager CreateResourceManager(System.Resources.ResourceManager resourceManager, bool keyIfMissing)
		{
			if (resourceManager == null)
			{
				throw new ArgumentNullException("resourceManager");
			}
			ResourceService.Instance.Add(resourceManager);
			return new WrappedResourceManager(resourceManager, keyIfMissing);
		}

		private sealed class WrappedResourceManager : IResourceManager
		{
			private readonly System.Resources.ResourceManager resourceManager;
			private readonly bool keyIfMissing;

			public WrappedResourceManager(System.Resources.ResourceManager resourceManager, bool keyIfMissing)
			{
				this.resourceManager = resourceManager;
				this.keyIfMissing = keyIfMissing;
			}

			public string GetString(string key)
			{
				var text = this.resourceManager.GetString(key, CultureInfo.CurrentUICulture);
				if (text == null && this.keyIfMissing)
				{
					return key;
				}
				return text;
			}
		}
	}
}
