// Stand-in for the Android platform (Mono.Android): the application's resources.
namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
    }
}
