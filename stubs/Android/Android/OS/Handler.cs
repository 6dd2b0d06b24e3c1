// Stand-in for the Android platform (Mono.Android): android.os.Handler, as a type only.
namespace Android.OS
{
    public partial class Handler : Java.Lang.Object
    {
    }
}
