namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// The app's two databases: business data (SfaDb) and photos (PhotoDb).
	/// </summary>
	public static class DbUtils
	{
		public static SqliteDbHelper SfaDb { get; } = new SqliteDbHelper(() => FileUtils.SfaDbFileFullPath, "ZenviRo.Droid.Library.ORM.Scripts.SfaDb.sql");

		public static SqliteDbHelper PhotoDb { get; } = new SqliteDbHelper(() => FileUtils.PhotoDbFileFullPath, "ZenviRo.Droid.Library.ORM.Scripts.PhotoDb.sql");
	}
}
