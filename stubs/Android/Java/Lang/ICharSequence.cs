// Stand-in for the Android platform (Mono.Android): java.lang.CharSequence.
using Android.Runtime;

namespace Java.Lang
{
    public partial interface ICharSequence : IJavaObject
    {
    }
}
