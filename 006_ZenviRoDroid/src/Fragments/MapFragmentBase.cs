using Android.App;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Runtime;
using System;
using System.Collections.Generic;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Fragments
{
    /// <summary>
    /// Base of the map fragments (Google, Yandex) that show customers as pins. The screens give the
    /// pins through UpdateMarkers and hear about a tapped balloon through MarkerClick; the subclass
    /// draws the pins in SetupMarkers and reports the device position through MyLocation.
    /// </summary>
    public abstract class MapFragmentBase : AppFragmentBase
    {
        /// <summary>
        /// Above this many pins the icons are drawn without numbers, to save memory.
        /// </summary>
        protected const int PERFORMANCE_LIMIT = 100;

        public event EventHandler<MapMarkerObject> MarkerClick;

        /// <summary>
        /// The screen was opened to take an order without a visit; the customer screen is opened in
        /// that mode.
        /// </summary>
        public bool OpenedAsTakeOrderWithoutVisit { get; private set; }

        /// <summary>
        /// A tap on a pin's balloon raises MarkerClick only when this is set.
        /// </summary>
        public bool FireEventOnBalloonItemClick { get; private set; }

        /// <summary>
        /// The device position is shown, and MyLocation follows it.
        /// </summary>
        public bool UserLocationEnabled { get; set; } = true;

        /// <summary>
        /// The pins are the customers of a visit list: their shapes and colours show the state of
        /// the visits.
        /// </summary>
        public bool IsVisitList { get; set; }

        public List<MapMarkerObject> MarkerObjects { get; set; } = new List<MapMarkerObject>();

        /// <summary>
        /// The position of the device; null while the map knows none.
        /// </summary>
        public abstract LatLng MyLocation { get; }

        private int? ActivityRequestCode { get; set; }

        protected MapFragmentBase(bool openedAsTakeOrderWithoutVisit, bool fireEventOnBalloonItemClick = true)
        {
            OpenedAsTakeOrderWithoutVisit = openedAsTakeOrderWithoutVisit;
            FireEventOnBalloonItemClick = fireEventOnBalloonItemClick;
        }

        protected MapFragmentBase(bool openedAsTakeOrderWithoutVisit, List<MapMarkerObject> markerObjects, bool fireEventOnBalloonItemClick = true)
            : this(openedAsTakeOrderWithoutVisit, fireEventOnBalloonItemClick)
        {
            MarkerObjects = markerObjects;
        }

        /// <summary>
        /// Draws the current MarkerObjects, replacing the pins drawn before.
        /// </summary>
        public abstract void SetupMarkers();

        /// <summary>
        /// Replaces the pins; before the map is created they are kept and drawn when it is.
        /// </summary>
        public void UpdateMarkers(List<MapMarkerObject> markerObjects, bool isVisitList = false)
        {
            MarkerObjects = markerObjects;
            IsVisitList = isVisitList;
            SetupMarkers();
        }

        protected void OnMarkerClicked(MapMarkerObject markerObject)
        {
            MarkerClick?.Invoke(this, markerObject);
        }

        /// <summary>
        /// Opens the customer screen for the pin's customer with the pin's visit and activity ids;
        /// null ids are sent as 0, because extras cannot carry null.
        /// </summary>
        public void ShowCustomerInfoScreen(MapMarkerObject markerObject)
        {
            ActivityRequestCode = GlobalEvents.GetNextRequestCode();

            StartActivityForResult(
                new Intent(Activity, typeof(CustomerInfoActivity))
                .PutExtra(CustomerInfoActivity.IdCustomerLongKey, markerObject.IdCustomer.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdVisitListLongKey, markerObject.IdVisitList.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdVisitListDetailLongKey, markerObject.IdVisitListDetail.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdVisitTypeLongKey, markerObject.IdVisitType.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdActivityLongKey, markerObject.IdActivity.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.IdActivityDateLongKey, markerObject.IdActivityDate.GetValueOrDefault())
                .PutExtra(CustomerInfoActivity.FlModeTakeOrderWithoutVisitBooleanKey, OpenedAsTakeOrderWithoutVisit), ActivityRequestCode.Value);
        }

        /// <summary>
        /// An Ok result of the customer screen this fragment opened closes the host screen with Ok,
        /// as the customer lists do.
        /// </summary>
        public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (resultCode == Result.Ok && ActivityRequestCode.HasValue && ActivityRequestCode.Value == requestCode)
            {
                Activity.SetResult(Result.Ok);
                Activity.Finish();
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
