/*
 * Shows an AEP's description as HTML in a WebView. NewInstance stores the id in the arguments, and
 * OnCreateView reads it back, loads the AEP and renders its DsDescription.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using static ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.Fragments
{
    public class AepDetailInfoFragment : V4FragmentBase
    {
        public const string IdAepLongKey = "aep_info_id_aep_long_key";

        public static AepDetailInfoFragment NewInstance(long idAep)
        {
            AepDetailInfoFragment fragment = new AepDetailInfoFragment();
            Bundle args = new Bundle(1);
            args.PutLong(IdAepLongKey, idAep);
            fragment.Arguments = args;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.AepDetailInfoFragment, container, false);

            // With no default given, a missing key reads as 0.
            var idAep = Arguments.GetLong(IdAepLongKey);
            var aep = SUR.Aep.GetInstance(idAep);

            WebView wvAepSummary = view.FindViewById<WebView>(Resource.Id.wvAepInfoSummary);
            // Both the WebView's default encoding and the charset in the MIME type are set to
            // UTF-8, so non-ASCII text in the description is decoded consistently.
            wvAepSummary.Settings.DefaultTextEncodingName = "utf-8";
            wvAepSummary.LoadData(aep.DsDescription, "text/html; charset=utf-8", "UTF-8");
            return view;
        }
    }
}
