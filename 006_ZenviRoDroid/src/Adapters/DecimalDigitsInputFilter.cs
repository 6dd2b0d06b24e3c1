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
            // Each limit is built directly into the repetition bound. For
            // example, (5, 2) gives {0,5} integer digits and {0,2} decimals.
            mPattern = Pattern.Compile("[0-9]{0," + digitsBeforeZero + "}+((\\.[0-9]{0," + digitsAfterZero + "})?)||(\\.)?");
        }

        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            // Checks the text that dest would hold after the edit. A mismatch replaces the
            // input with an empty string, and returning null accepts it unchanged.
            var destText = dest.ToString();
            var result = destText.Substring(0, dstart) + source.ToString().Substring(start, end - start) + destText.Substring(dend);
            var matcher = mPattern.Matcher(new Java.Lang.String(result));
            if (!matcher.Matches())
                return new Java.Lang.String("");
            return null;
        }
    }
}
