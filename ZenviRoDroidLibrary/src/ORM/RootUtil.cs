using System.IO;
using System.Linq;
using Android.OS;

namespace ZenviRo.Droid.Library.ORM
{
	/// <summary>
	/// Tells whether the device is rooted: a test-keys build or an su binary in the system folders.
	/// </summary>
	public static class RootUtil
	{
		static readonly string[] SuPaths =
		{
			"/system/app/Superuser.apk",
			"/system/bin/su",
			"/system/xbin/su",
			"/system/sd/xbin/su",
			"/system/bin/failsafe/su",
			"/data/local/su",
			"/data/local/bin/su",
			"/data/local/xbin/su"
		};

		public static bool IsDeviceRooted()
		{
			return (Build.Tags?.Contains("test-keys") ?? false) || SuPaths.Any(File.Exists);
		}
	}
}
