// Stand-in for the Android support library (v7 Toolbar): a toolbar's own menu, inflated from the
// project's Resources/menu XML like an activity's options menu.
namespace Android.Support.V7.Widget
{
    public partial class Toolbar
    {
        Android.Views.IMenu menu;

        public Android.Views.IMenu Menu => menu ??= new Android.Views.Menu(item => false);

        public void InflateMenu(int resId) => new Android.Views.MenuInflater(Context).Inflate(resId, Menu);
    }
}
