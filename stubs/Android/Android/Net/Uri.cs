// Stand-in for the Android platform (Mono.Android): a parsed URI string.
namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
    }
}
