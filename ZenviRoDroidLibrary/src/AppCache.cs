using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// Objects read once from the local database and kept for the session. ProActiveCache fills it
	/// ahead of use and tells the screen what it is loading.
	/// </summary>
	public static class AppCache
	{
		static readonly ConcurrentDictionary<string, object> cachedObjects = new ConcurrentDictionary<string, object>();

		/// <summary>The loaders ProActiveCache runs, each with the text shown while it loads.</summary>
		static readonly ConcurrentDictionary<string, Func<object>> loaders = new ConcurrentDictionary<string, Func<object>>();

		public static event EventHandler<string> CacheLoading;

		public static event EventHandler CacheLoadingCompleteComplete;

		/// <summary>
		/// The cached value of the key, loaded on first use.
		/// </summary>
		internal static T Get<T>(string key, Func<T> load) => (T)cachedObjects.GetOrAdd(key, _ => load());

		/// <summary>
		/// Makes the set part of the proactive load, under the text shown while it loads.
		/// </summary>
		internal static void Register<T>(string loadingText, Func<T> load) => loaders[loadingText] = () => load();

		/// <summary>The session's user and visit; one object for the session, whose parts change.</summary>
		public static UserInfo UserInfo { get; } = new UserInfo();

		/// <summary>The customers read so far, by id (CUS.Customer.GetInstance answers from here).</summary>
		public static ConcurrentDictionary<long, CUS.Customer> CachedCustomers => Get(nameof(CachedCustomers), () => new ConcurrentDictionary<long, CUS.Customer>());

		public static void ClearAllCachedObjects()
		{
			cachedObjects.Clear();
		}

		public static async Task ProActiveCache()
		{
			foreach (var loader in loaders)
			{
				CacheLoading?.Invoke(null, loader.Key);
				object value = await Task.Run(loader.Value);
				cachedObjects[loader.Key] = value;
			}
			CacheLoadingCompleteComplete?.Invoke(null, EventArgs.Empty);
		}
	}
}
