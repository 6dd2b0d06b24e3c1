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

        public int DefaultColor => Colors.Length > 0 ? Colors[Colors.Length - 1] : 0;

        public static ColorStateList ValueOf(Graphics.Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });

        /// <summary>The colour of the first entry whose states all hold (a negative id: the state must not hold).</summary>
        public int GetColorForState(int[] stateSet, int defaultColor)
        {
            for (int i = 0; i < States.Length; i++)
                if (States[i].All(s => s < 0 ? !stateSet.Contains(-s) : stateSet.Contains(s)))
                    return Colors[i];
            return defaultColor;
        }
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
        Square = 3
    }
}
