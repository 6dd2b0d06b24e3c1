// Stand-in for the Android platform (Mono.Android): java.util.Locale over .NET cultures.
using System.Globalization;

namespace Java.Util
{
    public sealed partial class Locale : Java.Lang.Object
    {
        /// <summary>
        /// Keeps the language as given, unlike Java's Locale, which lowercases it.
        /// </summary>
        public Locale(string language) { Language = language ?? string.Empty; }

        public string Language { get; }

        static Locale @default;

        /// <summary>The process's locale; setting it sets the current culture too.</summary>
        public static Locale Default
        {
            get => @default ?? new Locale(CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
            set
            {
                @default = value;
                try
                {
                    CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(value.Language);
                    CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(value.Language);
                }
                catch (CultureNotFoundException)
                {
                }
            }
        }

        public override string ToString() => Language;
    }
}
