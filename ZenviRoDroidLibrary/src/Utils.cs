using System;
using System.Globalization;
using System.IO;
using Android.Content;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Library
{
	public static partial class Utils
	{
		/// <summary>
		/// Switches the app to the user's culture (e.g. "tr-TR"): numbers, dates and the language of
		/// the texts. An empty culture leaves the current one.
		/// </summary>
		public static void ChangeApplicationCulture(Context context, string culture)
		{
			if (string.IsNullOrWhiteSpace(culture))
				return;

			CultureInfo cultureInfo = CultureInfo.GetCultureInfo(culture);
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
			CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = cultureInfo;
			LocalizationHelper.SetLocale(context, cultureInfo.TwoLetterISOLanguageName);
		}

		/// <summary>
		/// When the user last logged in; DateTime.MinValue before the first login.
		/// </summary>
		public static DateTime GetLastLoginDate()
		{
			return DateTime.TryParse(UserSettings.LastLoginDate, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime date) ? date : DateTime.MinValue;
		}

		public static double GetLastLoginPassedHours()
		{
			return (DateTime.Now - GetLastLoginDate()).TotalHours;
		}
	
		/// <summary>
		/// The file of the photo with the key. A photo is taken under one type and sent under the type
		/// of its table, so the file is named by its unique key alone.
		/// </summary>
		public static string GetPhotoFilePath(TransferPhotoTypes photoType, string uniqueKey) => Path.Combine(FileUtils.PhotosFolderFullPath, uniqueKey + ".jpg");
	}
}
