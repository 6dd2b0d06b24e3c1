/*
 * Shows an AEP's planogram photos for a customer in a photo slider, or a no-data panel when there
 * are none. NewInstance puts both ids in the arguments and OnCreateView binds the views. StartUp
 * then copies the ids into fields, initialises the slider to show file names and calls
 * GetAndSetPhotos. GetAndSetPhotos loads the planogram details and hands them to the slider's
 * adapter.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Views;
using System.Collections.Generic;
using static ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.Fragments
{
    public class AepDetailPlanogramFragment : V4FragmentBase
    {
        #region IntentKeys
        public const string IdAepLongKey = "aep_planogram_fragment_id_aep_long_key";
        public const string IdCustomerLongKey = "aep_planogram_fragment_id_customer_long_key";
        #endregion
        private PhotoSliderView psvAepPlanogramPhotos;
        private LinearLayout llNoData;

        /// <summary>
        /// Copied from the arguments by StartUp and read by GetAndSetPhotos, so StartUp has to set
        /// them before the photos are loaded.
        /// </summary>
        private long idAep, idCustomer;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.AepDetailPlanogramFragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            return view;
        }

        public static AepDetailPlanogramFragment NewInstance(long idAep, long idCustomer)
        {
            AepDetailPlanogramFragment fragment = new AepDetailPlanogramFragment();
            Bundle args = new Bundle(2);
            args.PutLong(IdAepLongKey, idAep);
            args.PutLong(IdCustomerLongKey, idCustomer);
            fragment.Arguments = args;
            return fragment;
        }

        private void SetControlsAndEvents(View view)
        {
            psvAepPlanogramPhotos = view.FindViewById<PhotoSliderView>(Resource.Id.psvAepPlanogramPhotos);
            llNoData = view.FindViewById<LinearLayout>(Resource.Id.llNoData);
        }

        private void StartUp()
        {
            idAep = Arguments.GetLong(IdAepLongKey, 0);
            idCustomer = Arguments.GetLong(IdCustomerLongKey, 0);

            // The slider is initialised before GetAndSetPhotos assigns PhotoAdapter.Items.
            psvAepPlanogramPhotos.Initialize(showFileName: true);

            GetAndSetPhotos();
        }

        private void GetAndSetPhotos()
        {
            var customer = CUS.Customer.GetInstance(idCustomer);

            var planogramPhotos = SUR.AepPlanogramDetail.RetrieveByIdAep(idAep, customer);
            var sliderItems = new List<PhotoSliderItem>();
            // Builds one slider item per planogram detail, with the detail's description used as
            // the displayed photo name.
            foreach (SUR.AepPlanogramDetail photo in planogramPhotos)
            {
                sliderItems.Add(new PhotoSliderItem()
                {
                    PhotoId = photo.IdAepPlanogramDetail,
                    PhotoPath = photo.GetFilePath,
                    UniqueKey = photo.DsUniqueKey,
                    PhotoName = photo.DsDescription
                });
            }

            psvAepPlanogramPhotos.PhotoAdapter.Items = sliderItems;

            // Reads back the list just assigned. An empty result hides the slider and shows the
            // no-data panel; any photo does the reverse.
            if (psvAepPlanogramPhotos.PhotoAdapter.Items.Count == 0)
            {
                psvAepPlanogramPhotos.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                psvAepPlanogramPhotos.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }
    }
}
