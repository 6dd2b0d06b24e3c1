// Stand-in for the Android platform (Mono.Android): java.lang.Comparable.
using Android.Runtime;

namespace Java.Lang
{
    public partial interface IComparable : IJavaObject
    {
        int CompareTo(Object o);
    }
}
