using System;
using Android.Runtime;
using Com.Google.Maps.Android.Clustering;
using ZenviRo.Droid.Fragments;

namespace ZenviRo.Droid.UI.MapsFragmentsHelper
{
    /// <summary>
    /// Типизированная версия <see cref="IClusterItem"/> для обертывания маркеров Google карты для группировки точек.
    /// </summary>
    public class ClusterItemGoogle : Java.Lang.Object, IClusterItem
    {
        /// <summary>
        /// Представляет позицию маркера на карте.
        /// </summary>
        public Android.Gms.Maps.Model.LatLng Position { get; set; }

        /// <summary>
        /// Представляет подзаголовок маркера на карте.
        /// </summary>
        public string Snippet { get; set; }

        /// <summary>
        /// Представляет заголовок маркера на карте.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Представляет значение, указывающее, находится ли объект в маршруте на дату.
        /// </summary>
        public bool IsInVisitList { get; set; }

        /// <summary>
        /// Представляет объект маркера на карте.
        /// </summary>
        public MapMarkerObject MarkerObject { get; set; }

        /// <summary>
        /// Представляет объект помощника маркеров для этого маркера.
        /// </summary>
        public GoogleMapsDrawableHelper GoogleDrawableHelper { get; set; }

        /// <summary>
        /// Создает маркер Google карты.
        /// </summary>
        /// <param name="markerObject"><see cref="MapMarkerObject"/> для этого маркера.</param>
        /// <param name="isVisitList">Значение, указывающее, находится ли объект в маршруте на дату.</param>
        /// <param name="drawableHelper"><see cref="GoogleMapsDrawableHelper"/> для этого маркера.</param>
        public ClusterItemGoogle(MapMarkerObject markerObject, bool isVisitList, GoogleMapsDrawableHelper drawableHelper)
        {
            // Latitude and Longtitude from the marker object become the map position.
            Position = new Android.Gms.Maps.Model.LatLng(markerObject.Latitude, markerObject.Longtitude);
            Title = markerObject.Title;
            // The snippet is the number, or 0 when it is null, then a dash and the customer colour
            // code, e.g. "7-" followed by the code.
            Snippet = $"{markerObject.Number ?? 0}-{drawableHelper.GetColorCodeForCustomer(markerObject.IdCustomer, isVisitList, null, null)}";
            IsInVisitList = isVisitList;

            // The source object and helper are kept so the renderer can build this marker's icon
            // later.
            MarkerObject = markerObject;
            GoogleDrawableHelper = drawableHelper;
        }

        /// <summary>
        /// Создает маркер Google карты из Java-дескриптора.
        /// </summary>
        public ClusterItemGoogle(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}
