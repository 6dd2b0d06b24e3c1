// Stand-in for the Android platform: the part of Activity that the support library's FragmentActivity
// builds on (a selected menu item goes through OnMenuItemSelected, which asks OnOptionsItemSelected).
namespace Android.App
{
    public partial class Activity
    {
        public virtual bool OnMenuItemSelected(int featureId, Android.Views.IMenuItem item) => OnOptionsItemSelected(item);
    }
}
