namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// What the login screen remembers of the last user, kept in preferences.
	/// </summary>
	public static class UserSettings
	{
		/// <summary>
		/// Each key is the property's own name (nameof), so renaming a property changes its key and
		/// values stored under the old name are no longer read.
		/// </summary>
		public static long? LastEnteredUserId
		{
			get { return Preferences.GetLong(nameof(LastEnteredUserId)); }
			set { Preferences.Set(nameof(LastEnteredUserId), value); }
		}

		public static long? LastEnteredBackupUserId
		{
			get { return Preferences.GetLong(nameof(LastEnteredBackupUserId)); }
			set { Preferences.Set(nameof(LastEnteredBackupUserId), value); }
		}

		public static string LastEnteredUsername
		{
			get { return Preferences.GetString(nameof(LastEnteredUsername)); }
			set { Preferences.Set(nameof(LastEnteredUsername), value); }
		}

		public static string LastEnteredUserDescription
		{
			get { return Preferences.GetString(nameof(LastEnteredUserDescription)); }
			set { Preferences.Set(nameof(LastEnteredUserDescription), value); }
		}

		public static string LastEnteredUserBackupDescription
		{
			get { return Preferences.GetString(nameof(LastEnteredUserBackupDescription)); }
			set { Preferences.Set(nameof(LastEnteredUserBackupDescription), value); }
		}

		public static string LastEnteredUserCulture
		{
			get { return Preferences.GetString(nameof(LastEnteredUserCulture)); }
			set { Preferences.Set(nameof(LastEnteredUserCulture), value); }
		}

		public static string GcmLastRegisteredToken
		{
			get { return Preferences.GetString(nameof(GcmLastRegisteredToken)); }
			set { Preferences.Set(nameof(GcmLastRegisteredToken), value); }
		}

		public static string GcmLastRegisteredVersion
		{
			get { return Preferences.GetString(nameof(GcmLastRegisteredVersion)); }
			set { Preferences.Set(nameof(GcmLastRegisteredVersion), value); }
		}

		/// <summary>
		/// When the user last logged in successfully, as round-trip text.
		/// </summary>
		public static string LastLoginDate
		{
			get { return Preferences.GetString(nameof(LastLoginDate)); }
			set { Preferences.Set(nameof(LastLoginDate), value); }
		}
	}
}
