// Stand-in for the Android platform (Mono.Android): java.nio.ByteBuffer, as a type only.
namespace Java.Nio
{
    public abstract partial class ByteBuffer : Java.Lang.Object
    {
    }
}
