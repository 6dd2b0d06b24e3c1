using System.IO;
using System.IO.Compression;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The app's folders and database files, all under its private files folder.
	/// </summary>
	public static class FileUtils
	{
		static string FilesFolder => Global.Context.FilesDir.AbsolutePath;

		public static string DatabaseFolderFullPath => Path.Combine(FilesFolder, "databases");

		public static string SfaDbFileFullPath => Path.Combine(DatabaseFolderFullPath, "sfa.db3");

		public static string PhotoDbFileFullPath => Path.Combine(DatabaseFolderFullPath, "photo.db3");

		/// <summary>
		/// A database file put here replaces the SFA database at the next start (debug builds).
		/// </summary>
		public static string SfaDbImportFileFullPath => Path.Combine(DownloadFolderFullPath, "sfa_import.db3");

		public static string SfaDbBackupFileFullPath => Path.Combine(DatabaseFolderFullPath, "sfa_backup.db3");

		public static string PhotosFolderFullPath => Path.Combine(FilesFolder, "photos");

		public static string DownloadFolderFullPath => Path.Combine(FilesFolder, "download");

		public static string PrivateCacheFolder => Global.Context.CacheDir.AbsolutePath;

		public static void CreateDirectory(string path)
		{
			Directory.CreateDirectory(path);
		}

		/// <summary>The two database files in one zip archive.</summary>
		public static byte[] ZipDatabases()
		{
			using (var stream = new MemoryStream())
			{
				using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
					foreach (string file in new[] { SfaDbFileFullPath, PhotoDbFileFullPath })
						if (File.Exists(file))
							using (Stream entry = archive.CreateEntry(Path.GetFileName(file)).Open())
							using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
								source.CopyTo(entry);
				return stream.ToArray();
			}
		}
	}
}
