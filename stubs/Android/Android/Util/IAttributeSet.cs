// Stand-in for the Android platform (Mono.Android): android.util.AttributeSet, as a type only.
using Android.Runtime;

namespace Android.Util
{
    public partial interface IAttributeSet : IJavaObject
    {
    }
}
