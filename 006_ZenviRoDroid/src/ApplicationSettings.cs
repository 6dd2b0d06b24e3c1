/*
 * Stores app settings in the default Android shared preferences. Each setting is saved as an XML
 * string under the name of the property that reads or writes it. Getters deserialize the string
 * and fall back to a fixed default when nothing usable is stored. Setters serialize the value, or
 * remove the key when given the type's default value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Preferences;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid
{
    public static class ApplicationSettings
    {
        private static object sharedPreferencesLocker = new object();
        private static ISharedPreferences sharedPreferences = null;
        /// <summary>
        /// Created from Global.Context on first access, then reused for every later read and write.
        /// </summary>
        private static ISharedPreferences SharedPreferences
        {
            get
            {
                if (sharedPreferences == null)
                {
                    lock (sharedPreferencesLocker)
                    {
                        sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(Global.Context);
                    }
                }
                return sharedPreferences;
            }
        }

        /// <summary>
        /// [CallerMemberName] fills key with the calling member's name, so inside a property
        /// accessor it yields the property name, such as "UseBackCameraForBarcodeScanner", which
        /// becomes the preference key; renaming a property therefore changes where its value is
        /// stored.
        /// </summary>
        private static string GetCallerName([CallerMemberName] string key = "")
        {
            return key;
        }


        private static readonly CustomerSelectDialogResult CustomerSelectDialogResultDefault = new CustomerSelectDialogResult();


        public static CustomerSelectDialogResult CustomerSelectDialogResult
        {
            get
            {
                // A missing or unreadable entry yields null, so the same shared default instance
                // is returned on every such read.
                return GetObjectFromSettings<CustomerSelectDialogResult>(GetCallerName()) ?? CustomerSelectDialogResultDefault;
            }
            set
            {
                SaveObjectToSettings(GetCallerName(), value);
            }
        }

        public static bool UseBackCameraForBarcodeScanner
        {
            get
            {
                // Read as bool? so that a missing or unreadable entry gives null and maps to
                // false.
                return GetObjectFromSettings<bool?>(GetCallerName()) ?? false;
            }
            set
            {
                // Saving false equals default(bool), so the key is removed, and it still reads
                // back as false.
                SaveObjectToSettings(GetCallerName(), value);
            }
        }

        /// <summary>
        /// A missing key gives an empty string; any exception while deserializing is caught and the
        /// type's default returned, which is null for reference and nullable types.
        /// </summary>
        private static T GetObjectFromSettings<T>(string settingsName)
        {
            try
            {
                return SharedPreferences.GetString(settingsName, string.Empty).XmlDeserialize<T>();
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        private static void SaveObjectToSettings<T>(string settingsName, T objectToBeSaved)
        {
            // Default values such as null, false or 0 are kept as an absent key rather than
            // serialized.
            if (EqualityComparer<T>.Default.Equals(objectToBeSaved, default(T)))
            {
                SharedPreferences.Edit().Remove(settingsName).Commit();
                return;
            }

            SharedPreferences.Edit().PutString(settingsName, objectToBeSaved.XmlSerialize()).Commit();
        }

        public static void ResetFilters()
        {
            
        }
    }
}
