// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System.Collections.Generic;
using System.Globalization;

namespace com.mivenia.framework.common.services.interfaces
{
	/// <summary>
	/// Gives the localised text of a key.
	/// </summary>
	public interface IResourceManager
	{
		string GetString(string key);
	}

	/// <summary>
	/// Marks a service that holds business logic; it asks nothing of its implementers.
	/// </summary>
	public interface IBusinessService
	{
	}

	/// <summary>
	/// Marks a service that lives as long as the application; it asks nothing of its implementers.
	/// </summary>
	public interface IApplicationService
	{
	}

	/// <summary>
	/// The shared text service of the application. It looks a key up in every resource set made
	/// known through ResourceManagerSupport.CreateResourceManager, in the order they were made
	/// known, and gives back the key itself when none of them has it.
	/// </summary>
	public sealed class ResourceService : IResourceManager
	{
		private static readonly ResourceService instance = new ResourceService();

		private readonly List<System.Resources.ResourceManager> resources = new List<System.Resources.ResourceManager>();

		private ResourceService()
		{
		}

		public static ResourceService Instance
		{
			get { return instance; }
		}

		internal void Add(System.Resources.ResourceManager resourceManager)
		{
			lock (this.resources)
			{
				if (!this.resources.Contains(resourceManager))
				{
					this.resources.Add(resourceManager);
				}
			}
		}

		public string GetString(string key)
		{
			System.Resources.ResourceManager[] known;
			lock (this.resources)
			{
				known = this.resources.ToArray();
			}
			foreach (var resourceManager in known)
			{
				var text = resourceManager.GetString(key, CultureInfo.CurrentUICulture);
				if (text != null)
				{
					return text;
				}
			}
			return key;
		}
	}
}
