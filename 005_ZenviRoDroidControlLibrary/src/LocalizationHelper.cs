/*
 * Keeps the app's chosen language in the default shared preferences and applies it to a context's
 * resources. OnAttach reads the stored language, falling back to the device's language or a given
 * default, and passes it to SetLocale. SetLocale stores the language again and then picks how to
 * update the configuration by API level. Callers must use the context it returns, because on
 * Android N and later the locale is carried only by a new configuration context.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Preferences;
using Java.Util;

namespace ZenviRo.Droid.ControlLibrary
{
	public class LocalizationHelper
	{
		/// <summary>
		/// Shared-preferences key under which the language code is stored.
		/// </summary>
		static string SELECTED_LANGUAGE = "Locale.Helper.Selected.Language";

		public static Context OnAttach(Context context)
		{
			var lang = GetPersistedData(context, Locale.Default.Language);
			return SetLocale(context, lang);
		}

		public static Context OnAttach(Context context, string defaultLanguage)
		{
			if (defaultLanguage.Contains("-"))
			{
				// Keeps only the part before the first hyphen, so "en-US" becomes "en"; a null
				// defaultLanguage throws here.
				defaultLanguage = defaultLanguage.Split(new[] { '-' })[0];
			}
				var lang = GetPersistedData(context, defaultLanguage); 
			return SetLocale(context, lang);
		}

		public static string GetLanguage(Context context)
		{
			return GetPersistedData(context, Locale.Default.Language);
		}

		public static Android.Content.Context SetLocale(Android.Content.Context context, string language)
		{
			// Stores the code before applying it, so GetLanguage and later OnAttach calls return
			// it.
			Persist(context, language);

			if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.N)
				return UpdateResources(context, language);

			return UpdateResourcesLegacy(context, language);
		}

		static string GetPersistedData(Android.Content.Context context, string defaultLanguage)
		{
			return PreferenceManager.GetDefaultSharedPreferences(context).GetString(SELECTED_LANGUAGE, defaultLanguage);
		}

		static void Persist(Context context, string language)
		{
			var preferences = PreferenceManager.GetDefaultSharedPreferences(context);
			var editor = preferences.Edit();

			editor.PutString(SELECTED_LANGUAGE, language);
			editor.Apply();
		}

		static Context UpdateResources(Context context, string language)
		{
			var locale = new Locale(language);
			// Also changes the process-wide default Locale, not just this context.
			Locale.Default = locale;

			var configuration = context.Resources.Configuration;
			configuration.SetLocale(locale);
			configuration.SetLayoutDirection(locale);

			// Returns a new context built from the changed configuration; the caller must use it
			// in place of the one passed in.
			return context.CreateConfigurationContext(configuration);
		}

		static Context UpdateResourcesLegacy(Context context, string language)
		{
			var locale = new Locale(language);
			Locale.Default = locale;
			var resources = context.Resources;
			var configuration = resources.Configuration;
			configuration.Locale = locale;

			if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
				configuration.SetLayoutDirection(locale);

			// Before N, the locale is pushed into the existing resources in place, so the same
			// context comes back.
			resources.UpdateConfiguration(configuration, resources.DisplayMetrics);

			return context;
		}

	}
}
