// Stand-in for the Android platform (Mono.Android): android.os.Bundle, as a type only.
namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
    }
}
