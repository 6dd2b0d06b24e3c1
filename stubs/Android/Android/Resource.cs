// Stand-in for the Android platform (Mono.Android): the platform's own resource ids (android.R) that the
// project uses, with their English texts and values.
using System.Collections.Generic;

namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class String
        {
            public const int Cancel = 17039360;
            public const int Ok = 17039370;
            public const int No = 17039369;
            public const int Yes = 17039379;

            static readonly Dictionary<int, string> texts = new Dictionary<int, string>
            {
                { Cancel, "Cancel" }, { Ok, "OK" }, { No, "No" }, { Yes, "Yes" }
            };

            internal static string Text(int id) => texts.TryGetValue(id, out string text) ? text : null;

            internal static string Text(string name)
            {
                foreach (var field in typeof(String).GetFields())
                    if (field.IsLiteral && string.Equals(field.Name, name, System.StringComparison.OrdinalIgnoreCase))
                        return Text((int)field.GetValue(null));
                return name;
            }
        }

        public sealed partial class Id
        {
            public const int Text1 = 16908308;
            public const int Home = 16908332;
        }

        public sealed partial class Attribute
        {
            public const int StateChecked = 16842912;
            public const int ListDivider = 16843284;
        }

        /// <summary>The platform's view animations (no resource file behind them).</summary>
        public sealed partial class Animation
        {
            public const int FadeIn = 17432576;
            public const int FadeOut = 17432577;
            public const int SlideInLeft = 17432578;
            public const int SlideOutRight = 17432579;

            internal static bool IsPlatformAnimation(int id) => id >= FadeIn && id <= SlideOutRight;
        }

        /// <summary>The platform's item layouts: one TextView with the id Text1.</summary>
        public sealed partial class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;

            internal static bool IsPlatformLayout(int id) => id == SimpleListItem1 || id == SimpleSpinnerItem || id == SimpleSpinnerDropDownItem;
        }

        public sealed partial class Color
        {
            public const int White = 17170443;
            public const int Black = 17170444;
            public const int Transparent = 17170445;

            internal static int? Argb(int id) => id == White ? unchecked((int)0xFFFFFFFF) : id == Black ? unchecked((int)0xFF000000) : id == Transparent ? 0 : (int?)null;
        }
    }
}
