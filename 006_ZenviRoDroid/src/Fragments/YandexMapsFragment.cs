/*
 * Hosts a Yandex map that shows the base class's marker objects as pins with optional balloons and
 * fits the view around them. OnCreateView gets the Yandex drawable helper, inflates the layout and
 * runs StartUp. StartUp turns the map controls on, takes the controller and overlay manager,
 * applies UserLocationEnabled and calls SetupMarkers. SetupMarkers rebuilds one overlay from
 * MarkerObjects on each call and then awaits SetZoomSpan, which fits the zoom and centre to the
 * pins plus the user's location. The Overlay property holds the overlay currently on the map, so
 * the next rebuild can remove it.
 */
using Android.Graphics.Drawables;
using Android.Gms.Maps.Model;
using Android.Views;
using RU.Yandex.Garsatia;
using RU.Yandex.Garsatia.Overlay;
using RU.Yandex.Garsatia.Overlay.Balloon;
using RU.Yandex.Garsatia.Utils;
using ZenviRo.Droid.UI.MapsFragmentsHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static ZenviRo.Droid.Library.Global;
using Math = System.Math;

namespace ZenviRo.Droid.Fragments
{
    public class YandexMapsFragment : MapFragmentBase
    {
        private MapView yandexMapView;

        private MapController MapController { get; set; }

        private OverlayManager OverlayManager { get; set; }

        private RU.Yandex.Garsatia.Overlay.Overlay Overlay { get; set; }

        /// <summary>
        /// Местоположение устройства пользователя
        /// </summary>
        public override LatLng MyLocation
        {
            get
            {
                // The null-conditional chain yields null when the manager, the location layer or
                // its item is missing, and the getter then returns null instead of a LatLng.
                GeoPoint myLocationPoint = OverlayManager?.MyLocation?.MyLocationItem?.GeoPoint;
                return myLocationPoint != null ? new LatLng(myLocationPoint.Lat, myLocationPoint.Lon) : null;
            }
        }

        private YandexMapsDrawableHelper DrawableHelper { get; set; }

        /// <summary>
        /// Both constructors only forward their arguments to MapFragmentBase; the second also
        /// supplies the initial marker list.
        /// </summary>
        public YandexMapsFragment(bool openedAsTakeOrderWithoutVisit, bool fireEventOnBalloonItemClick = true) : base(openedAsTakeOrderWithoutVisit, fireEventOnBalloonItemClick)
        {
        }

        public YandexMapsFragment(bool openedAsTakeOrderWithoutVisit, List<MapMarkerObject> markerObjects, bool fireEventOnBalloonItemClick = true) : base(openedAsTakeOrderWithoutVisit, markerObjects, fireEventOnBalloonItemClick)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The helper is fetched before StartUp, because SetupMarkers uses it for every pin.
            DrawableHelper = (YandexMapsDrawableHelper)CustomerDrawableHelper.GetInstance(Activity, MapTypes.Yandex);

            View view = inflater.Inflate(Resource.Layout.YandexMapsFragmentLayout, container, false);
            yandexMapView = view.FindViewById<MapView>(Resource.Id.yandexMapView);

            StartUp();

            return view;
        }

        private void StartUp()
        {
            yandexMapView.ShowFindMeButton(true);
            yandexMapView.ShowZoomButtons(true);
            yandexMapView.ShowScaleView(true);
            yandexMapView.ShowJamsButton(false);

            MapController = yandexMapView.MapController;
            OverlayManager = MapController.OverlayManager;
            OverlayManager.MyLocation.Enabled = UserLocationEnabled;
            SetupMarkers();
        }

        /// <summary>
        /// May be called before the view exists, in which case it returns at once while
        /// yandexMapView is null, and again later to rebuild. The previous overlay is removed and
        /// any open balloon hidden first, so pins from earlier calls do not pile up.
        /// </summary>
        public override async void SetupMarkers()
        {
            if (yandexMapView == null)
            {
                return;
            }

            if (Overlay != null)
            {
                OverlayManager.RemoveOverlay(Overlay);
                MapController.HideBalloon();
            }

            // With no markers, or when the fragment is detached from its Activity, the map is
            // repainted to show the emptied state and no new overlay is built.
            if (MarkerObjects == null || !MarkerObjects.Any() || Activity == null)
            {
                MapController.NotifyRepaint();
                return;
            }

            Overlay = new RU.Yandex.Garsatia.Overlay.Overlay(MapController);

            // Memory saving mode is set on only when the marker count exceeds PERFORMANCE_LIMIT
            // and set off otherwise, so each rebuild sets it afresh.
            DrawableHelper.ActivateMemorySavingMode((MarkerObjects?.Count ?? 0) > PERFORMANCE_LIMIT);

            //Добавляем новые маркеры
            foreach (MapMarkerObject mapObject in MarkerObjects)
            {
                // The helper returns a pair: a resource id used for the balloon image and the
                // drawable used for the pin.
                var resIdWithDrawableItem = DrawableHelper.GetYandexDrawableForCustomer(Activity, mapObject.IdCustomer, IsVisitList, mapObject.Number, mapObject.FlPlanned, mapObject.ColorResourceId);
                int imageMainResId = resIdWithDrawableItem.Item1;
                Drawable pinDrawable = resIdWithDrawableItem.Item2;

                OverlayItem pin = new OverlayItem(new GeoPoint(mapObject.Latitude, mapObject.Longtitude), pinDrawable);

                // Balloon text joins the non-blank title, snippet and description, each on its own
                // line; for example, title "A" with a blank snippet and description gives "A"
                // followed by a line break.
                StringBuilder sbText = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(mapObject.Title))
                    sbText.AppendLine(mapObject.Title);
                if (!string.IsNullOrWhiteSpace(mapObject.Snippet))
                    sbText.AppendLine(mapObject.Snippet);
                if (!string.IsNullOrWhiteSpace(mapObject.Description))
                    sbText.AppendLine(mapObject.Description);

                // A pin gets a balloon only when at least one of the three texts is non-blank;
                // otherwise it is added with no balloon.
                if (!string.IsNullOrWhiteSpace(sbText.ToString()))
                {
                    CustomBalloonItem balloonItem = new CustomBalloonItem(Activity, pin.GeoPoint, imageMainResId, mapObject.Title, mapObject.Snippet, mapObject.Description);
                    balloonItem.Text = sbText.ToString();
                    pin.BalloonItem = balloonItem;

                    if (FireEventOnBalloonItemClick)
                    {
                        // The lambda captures this iteration's mapObject, so each balloon reports
                        // its own marker to OnMarkerClicked.
                        balloonItem.BalloonViewClick += (object s, BalloonViewClickEventArgs e) =>
                        {
                            OnMarkerClicked(mapObject);
                        };
                    }
                }
                Overlay.AddOverlayItem(pin);
            }
            // The overlay is handed to the manager only after every pin is in it, then the map is
            // repainted.
            OverlayManager.AddOverlay(Overlay);
            MapController.NotifyRepaint();

            await SetZoomSpan();
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// Computes the bounding box of all pins, widened to include the user's location when it is
        /// known. Its latitude and longitude extents go to SetZoomToSpan, and the map is then
        /// centred without animation on the box midpoint. bottomMost tracks the largest latitude
        /// and topMost the smallest. Example: pins at (55.0, 37.0) and (56.0, 38.0) give a span of
        /// 1.0 by 1.0 and a centre of (55.5, 37.5).
        /// </summary>
        private async Task SetZoomSpan()
        {
            await Task.Delay(50);

            var overlayItems = Overlay.OverlayItems;
            // Returning here keeps the seed extremes below from ever reaching the map when there
            // are no pins.
            if (overlayItems == null || overlayItems.Count == 0)
                return;

            double bottomMost, topMost, leftMost, rightMost;
            // Seeded with opposite extremes so the first point replaces all four values; a single
            // pin gives a zero span centred on that pin.
            bottomMost = rightMost = double.MinValue;
            topMost = leftMost = double.MaxValue;

            for (int i = 0; i < overlayItems.Count; i++)
            {
                GeoPoint point = (overlayItems[i] as OverlayItem).GeoPoint;
                double latitude = point.Lat;
                double longitude = point.Lon;
                bottomMost = Math.Max(latitude, bottomMost);
                topMost = Math.Min(latitude, topMost);
                rightMost = Math.Max(longitude, rightMost);
                leftMost = Math.Min(longitude, leftMost);
            }

            ////Учтём местоположение пользователя, добавив его на расчёт области:
            if (OverlayManager.MyLocation.MyLocationItem != null)
            {
                double latitude = OverlayManager.MyLocation.MyLocationItem.GeoPoint.Lat;
                double longitude = OverlayManager.MyLocation.MyLocationItem.GeoPoint.Lon;
                bottomMost = Math.Max(latitude, bottomMost);
                topMost = Math.Min(latitude, topMost);
                rightMost = Math.Max(longitude, rightMost);
                leftMost = Math.Min(longitude, leftMost);
            }

            MapController.SetZoomToSpan(bottomMost - topMost, rightMost - leftMost);
            MapController.SetPositionNoAnimationTo(new GeoPoint((bottomMost + topMost) / 2, (rightMost + leftMost) / 2));
        }
    }
}
