// Stand-in for the Android platform (Mono.Android): java.lang.Thread, as a type only.
namespace Java.Lang
{
    public partial class Thread : Object
    {
    }
}
