// Stand-in for the Android platform (Mono.Android): what the map-kit binding uses of a context.
using Android.Content.Res;

namespace Android.Content
{
    public abstract partial class Context
    {
        Resources resources;

        public virtual Resources Resources => resources ??= new Resources();
    }
}
