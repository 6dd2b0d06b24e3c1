using Android.Content;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The app's own preferences file, where the settings that outlive a session are kept.
	/// </summary>
	static class Preferences
	{
		const string Name = "ZenviRo.Settings";

		static ISharedPreferences Shared => Global.Context.GetSharedPreferences(Name, FileCreationMode.Private);

		internal static string GetString(string key) => Shared.GetString(key, null);

		/// <summary>
		/// Contains tells a stored 0 apart from a missing key, which GetLong with a default cannot
		/// do.
		/// </summary>
		internal static long? GetLong(string key) => Shared.Contains(key) ? Shared.GetLong(key, 0) : (long?)null;

		internal static void Set(string key, string value)
		{
			// Null removes the key, so a later read returns null. Commit writes before returning.
			if (value == null)
				Shared.Edit().Remove(key).Commit();
			else
				Shared.Edit().PutString(key, value).Commit();
		}

		internal static void Set(string key, long? value)
		{
			// Same rule as the string overload: null removes the key.
			if (value == null)
				Shared.Edit().Remove(key).Commit();
			else
				Shared.Edit().PutLong(key, value.Value).Commit();
		}
	}
}
