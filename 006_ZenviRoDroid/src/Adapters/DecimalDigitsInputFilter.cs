using Java.Lang;
using Java.Util.Regex;
using Android.Text;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// Input filter that limits the digits before and after the decimal point.
    /// </summary>
    class DecimalDigitsInputFilter : Java.Lang.Object, IInputFilter
    {
        Pattern mPattern;

        public DecimalDigitsInputFilter(int digitsBeforeZero, int digitsAfterZero)
        {
            // Each limit has one subtracted before it is built into the repetition bound. For
            // example, (5, 2) gives {0,4} integer digits and {0,1} decimals.
            mPattern = Pattern.Compile("[0-9]{0," + (digitsBeforeZero - 1) + "}+((\\.[0-9]{0," + (digitsAfterZero - 1) + "})?)||(\\.)?");
        }

        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            // Checks the existing text in dest, not the incoming text. A mismatch replaces the
            // input with an empty string, and returning null accepts it unchanged.
            var matcher = mPattern.Matcher(dest);
            if (!matcher.Matches())
                return new Java.Lang.String("");
            return null;
        }
    }
}
