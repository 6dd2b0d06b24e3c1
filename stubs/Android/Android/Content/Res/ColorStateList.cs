// Stand-in for the Android platform (Mono.Android): a colour list keeps its states and colours.
using System.Linq;

namespace Android.Content.Res
{
    public partial class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
            States = states.Select(s => s.ToArray()).ToArray();
            Colors = colors.ToArray();
        }

        internal int[][] States { get; }
        internal int[] Colors { get; }

        /// <summary>One colour for every state.</summary>
        public static ColorStateList ValueOf(Graphics.Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
    }
}
