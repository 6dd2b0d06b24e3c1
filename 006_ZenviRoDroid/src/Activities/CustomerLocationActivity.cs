/*
 * Shows a map for one customer, chosen by the customer id in the intent, with a marker at the
 * customer's stored coordinates, and lets the user save the location the map fragment reports.
 * OnCreate binds the controls, then StartUp reads the intent, picks the Yandex or Google fragment
 * from the global map provider parameter and places it in flMaps. Save reads that fragment's
 * MyLocation and, after a confirmation, either hands the coordinates back to the caller or writes
 * them to the current visit and marks the customer as GPS approved.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;

using ZenviRo.Droid.Library;
using System.Linq;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Handling orientation and screen size changes here keeps Android from recreating the activity
    /// on rotation, so the map fragment and the loaded customer survive it.
    /// </summary>
    [Activity (
        WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges =
            ConfigChanges.Orientation |
            ConfigChanges.ScreenSize,
        Label           = "@string/CustomerLocationActivity_Title")]
    public class CustomerLocationActivity : BaseActivity
    {
        #region Controls

        private FrameLayout flMaps;
        private Button      btnSave;

        #endregion

        #region Property

        #region Intent

        public const string IdCustomerLongKey           = "CustomerLocationActivityIdCustomerLongKey";
        /// <summary>
        /// When this extra is true, saving returns the coordinates to the caller instead of writing
        /// the visit and customer.
        /// </summary>
        public const string FlOnlyGetLocationBoolenaKey = "CustomerLocationActivityFlOnlyGetLocationBooleanKey";
        /// <summary>
        /// Result extra holding the chosen point as "latitude:longitude".
        /// </summary>
        public const string DsLatLongStringKey          = "CustomerLocationActivityDsLatLongStringKey";

        #endregion
        private CUS.Customer Customer           { get; set; }

        private MapFragmentBase MyMapFragment { get; set; }
        private bool            FlOnlyGetLocation { get; set; }

        #endregion

        #region Event

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CustomerLocationActivity);

            // StartUp comes after the layout is set, because the fragment transaction needs the
            // flMaps container to exist.
            SetControlsAndEvents();
            StartUp();
        }

        #region Base Event

        public override int? ToolbarBackgroundColorResourceId
            => Resource.Color.DarkBlue;

        public override int? ToolbarSubTitleTextAppearanceResourceId
            => Resource.Style.CustomersToolbarTextSubtitle;

        public override int? ToolbarTitleTextAppearanceResourceId
            => Resource.Style.CustomersToolbarTextTitle;

        public override int? ToolbarIconResourceId
            => Resource.Mipmap.ic_list_toolbar;

        #endregion

        #endregion

        #region Method

        private void SetControlsAndEvents()
        {
            flMaps = FindViewById<FrameLayout>(Resource.Id.flMaps);
            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += (s, e) =>
            {
                Save();
            };
        }

        private void StartUp()
        {
            FlOnlyGetLocation = Intent.GetBooleanExtra(CustomerLocationActivity.FlOnlyGetLocationBoolenaKey, false);
            // A missing id extra falls back to 0 before the lookup.
            Customer = CUS.Customer.GetInstance(Intent.GetLongExtra(CustomerLocationActivity.IdCustomerLongKey, 0));

            // With no matching customer nothing is set up, so MyMapFragment stays null and
            // pressing save only tells that nothing changed.
            if (Customer == null)
                return;

            SetSubtitle(Customer.DsCustomer);

            var mapMarkerList = new List<MapMarkerObject>();
            // A marker is added only when both coordinates are set; otherwise the fragment gets an
            // empty list.
            if(Customer.MtLatitude != null)
            {
                if (Customer.MtLongitude != null)
                {
                    var mapMarkerCustomer = new MapMarkerObject
                    {
                        Latitude = (double)Customer.MtLatitude.Value,
                        Longtitude = (double)Customer.MtLongitude.Value,
                        Title = GetString(Resource.String.Marker_CustomerLocation_Title),
                        Snippet = Customer.DsCustomer,
                        FlPlanned = true
                    };
                    mapMarkerList.Add(mapMarkerCustomer);
                }
            }

            // Any provider other than Yandex falls back to the Google fragment.
            if (Global.Parameters.IdMapProvider == ProviderMapsId.Yandex)
            {
                MyMapFragment = new YandexMapsFragment(false, mapMarkerList);
            }
            else
            {
                MyMapFragment = new GoogleMapsFragment(false, mapMarkerList);
            }

            using (var fragmentTransaction = FragmentManager.BeginTransaction())
            {
                // Replace swaps out any fragment already held by flMaps.
                fragmentTransaction.Replace(Resource.Id.flMaps, MyMapFragment);
                fragmentTransaction.Commit();
            }
        }

        private void Save()
        {
            // A zero in either coordinate counts as no fix, so a point exactly on the equator or
            // the prime meridian is also rejected with the no-change toast.
            if(MyMapFragment?.MyLocation == null || MyMapFragment.MyLocation.Latitude == 0 || MyMapFragment.MyLocation.Longitude == 0)
            {
                ControlUtils.ShowToast(this, Resource.String.CustomerLocationActivity_WithoutChange, ToastLength.Long);
                return;
            }

            var latitude = (decimal)MyMapFragment.MyLocation.Latitude;
            var longtitude = (decimal)MyMapFragment.MyLocation.Longitude;

            if (FlOnlyGetLocation)
            {
                // Both branches show the same confirmation text filled with the two values.
                ControlUtils.ConfirmShow(this, GetString(Resource.String.CustomerLocationActivity_Confirm).With(latitude, longtitude), () =>
                {
                    var pIntent = new Intent();
                    // For example, latitude -23.55 and longitude -46.63 are sent as
                    // "-23.55:-46.63".
                    pIntent.PutExtra(DsLatLongStringKey, $"{latitude}:{longtitude}");
                    SetResult(Result.Ok, pIntent);
                    Finish();
                });
            }
            else
            {
                ControlUtils.ConfirmShow(this, GetString(Resource.String.CustomerLocationActivity_Confirm).With(latitude, longtitude), () =>
                {
                    // The visit is saved first; the customer is flagged only after that save
                    // succeeds, and the activity closes only when both succeed.
                    var visit = Global.Visit.GetCopy();
                    var copyCustomer = Customer.GetCopy();
                    try
                    {
                        visit.FlExclusiveGps = true;
                        // Values are rounded to 12 decimal places, e.g. 1.1234567890123 becomes
                        // 1.123456789012.
                        visit.MtExclusiveLatitude = decimal.Round(latitude, 12);
                        visit.MtExclusiveLongitude = decimal.Round(longtitude, 12);

                        // When the visit save fails, the customer is not touched and the finally
                        // block shows whatever the visit placed in Errors.
                        if(visit.Save())
                        {
                            copyCustomer.FlGpsApproved = true;
                            if(!copyCustomer.Save())
                            {
                                // Customer errors are merged into the visit's list so a single
                                // toast reports both.
                                visit.Errors.AddRange(copyCustomer.Errors);
                            }
                            else
                            {
                                SetResult(Result.Ok);
                                Finish();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // An exception's message joins the same list, so it is reported the same
                        // way as save errors.
                        visit.Errors.Add(exc.Message);
                    }
                    finally
                    {
                        // On any error the activity stays open, so the user can try saving again.
                        if (visit.Errors.Any())
                            ControlUtils.ShowToast(this, visit.GetErrorText());
                    }
                });
            }
            
        }

        #endregion
    }
}
