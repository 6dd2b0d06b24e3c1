using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Java.Lang;
using Android.Graphics;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;

namespace ZenviRo.Droid.UI.MapsFragmentsHelper
{
    /// <summary>
    /// Типизированная версия <see cref="DefaultClusterRenderer"/> для рендеринга маркеров Google карты для группировки точек.
    /// </summary>
    public class ClusterRendererGoogle : DefaultClusterRenderer
    {
        /// <summary>
        /// Управляющий <see cref="Context"/>  приложением.
        /// </summary>
        private Context context;

        /// <summary>
        /// Создает рендернер маркеров Google карты для группировки точек.
        /// </summary>
        /// <param name="c">Управляющий <see cref="Context"/>  приложением.</param>
        /// <param name="map">Объект <see cref="GoogleMap"/>, на котором разместить маркеры.</param>
        /// <param name="clusterManager">Объект <see cref="ClusterManager"/>, управляющий маркерами.</param>
        public ClusterRendererGoogle(Context c, GoogleMap map, ClusterManager clusterManager)
            : base(c, map, clusterManager)
        {
            // Kept so icons can be built from the app context in OnBeforeClusterItemRendered.
            context = c;
        }

        protected override void OnBeforeClusterItemRendered(Object clusterItem, MarkerOptions markerOptions)
        {
            // The base fills in the default options first; the icon set below overrides its
            // default marker.
            base.OnBeforeClusterItemRendered(clusterItem, markerOptions);

            // Assumes the cluster manager holds only ClusterItemGoogle items; any other item type
            // throws InvalidCastException here.
            ClusterItemGoogle clusterItemType = (ClusterItemGoogle)clusterItem;
            var drawableMarker = clusterItemType.GoogleDrawableHelper
                            .GetGoogleDrawableForCustomer(context, clusterItemType.MarkerObject.IdCustomer, clusterItemType.IsInVisitList, clusterItemType.MarkerObject.Number, clusterItemType.MarkerObject.FlPlanned, clusterItemType.MarkerObject.ColorResourceId, true);
            // Only the bitmap in the tuple's second element is used for the icon.
            markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(drawableMarker.Item2));
        }
    }
}
