/*
 * A dialog fragment whose Show adds itself to the given fragment manager in one committed
 * transaction and ignores any exception that throws.
 */
using Android.Support.V4.App;
using System;

namespace ZenviRo.Droid
{
    public class BaseDialogFragment : DialogFragment
    {
        public override void Show(FragmentManager manager, string tag)
        {
            try
            {
                var ft = manager.BeginTransaction();
                ft.Add(this, tag);
                ft.Commit();
            }
            catch (Exception)
            {
            }
        }
    }
}
