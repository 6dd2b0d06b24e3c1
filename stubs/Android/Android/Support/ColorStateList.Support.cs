// Stand-in for the Android platform: the colour state list type, as the support library's compat helpers
// take it.
namespace Android.Content.Res
{
    public partial class ColorStateList : Java.Lang.Object
    {
    }
}
