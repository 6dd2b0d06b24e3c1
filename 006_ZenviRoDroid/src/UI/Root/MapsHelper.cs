/*
 * Opens a map point or a route outside the app by filling a web map URL and starting an ActionView
 * intent from the given context. The public MapsHelper methods choose the provider: Google when
 * MapProviders.Google is passed, and Yandex for every other value. Each nested helper formats
 * every coordinate through ControlUtils.StandartNumberFormatInfo rather than the current culture,
 * puts the values into a fixed template and starts the activity at once.
 */
using Android.Content;
using Android.Net;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Root
{
    public class MapsHelper
    {
        public static void ShowLocationOnMap(APP.MapProviders mapProvider, Context context, decimal latitude, decimal longitude)
        {
            if (mapProvider == APP.MapProviders.Google)
                GoogleMapsHelper.ShowLocationOnMap(context, latitude, longitude);
            else
                YandexMapsHelper.ShowLocationOnMap(context, latitude, longitude);
        }

        public static void ShowDirectionsOnMap(APP.MapProviders mapProvider, Context context, decimal latitudeFrom, decimal longitudeFrom, decimal latitudeTo, decimal longitudeTo)
        {
            if (mapProvider == APP.MapProviders.Google)
                GoogleMapsHelper.ShowDirectionsOnMap(context, latitudeFrom, longitudeFrom, latitudeTo, longitudeTo);
            else
                YandexMapsHelper.ShowDirectionsOnMap(context, latitudeFrom, longitudeFrom, latitudeTo, longitudeTo);
        }

        internal class GoogleMapsHelper
        {
            /// <summary>
            /// The placeholders take start latitude, start longitude, destination latitude and
            /// destination longitude, in the same order the four values are passed in
            /// ShowDirectionsOnMap.
            /// </summary>
            static readonly string GoogleMapsDirectionTemplate = @"https://www.google.com/maps?saddr={0},{1}&daddr={2},{3}";
            /// <summary>
            /// The query and the map centre both reuse {0} and {1}, so the same point is searched
            /// for and centred, always at zoom 10.
            /// </summary>
            static readonly string GoogleMapsLocationTemplate = @"https://www.google.com/maps?&z=10&q={0}+{1}&ll={0}+{1}";

            public static void ShowLocationOnMap(Context context, decimal latitude, decimal longitude)
            {
                string requestUrl = string.Format(GoogleMapsLocationTemplate,
                    latitude.ToString(ControlUtils.StandartNumberFormatInfo),
                    longitude.ToString(ControlUtils.StandartNumberFormatInfo));

                // Uri resolves to Android.Net.Uri through the using directive, and the view intent
                // goes to whichever installed app or browser handles the URL.
                Intent intent = new Intent(Intent.ActionView, Uri.Parse(requestUrl));
                context.StartActivity(intent);
            }

            public static void ShowDirectionsOnMap(Context context, decimal latitudeFrom, decimal longitudeFrom, decimal latitudeTo, decimal longitudeTo)
            {
                string requestUrl = string.Format(GoogleMapsDirectionTemplate,
                    latitudeFrom.ToString(ControlUtils.StandartNumberFormatInfo),
                    longitudeFrom.ToString(ControlUtils.StandartNumberFormatInfo),
                    latitudeTo.ToString(ControlUtils.StandartNumberFormatInfo),
                    longitudeTo.ToString(ControlUtils.StandartNumberFormatInfo));

                Intent intent = new Intent(Intent.ActionView, Uri.Parse(requestUrl));
                context.StartActivity(intent);
            }
        }

        public class YandexMapsHelper
        {
            /// <summary>
            /// A single zoom value used by both Yandex URLs, filled into the last placeholder of
            /// each template.
            /// </summary>
            static readonly int ZoomLevel = 14;
            /// <summary>
            /// The route text joins two latitude,longitude pairs with ~, where %2C is the
            /// URL-encoded comma, and {4} receives ZoomLevel.
            /// </summary>
            static readonly string YandexMapsDirectionTemplate = @"https://yandex.com/maps/?mode=routes&rtext={0}%2C{1}~{2}%2C{3}&rtt=auto&z={4}";
            /// <summary>
            /// Unlike the directions template, this point is filled longitude first:
            /// ShowLocationOnMap passes longitude to {0}, latitude to {1} and ZoomLevel to {2}.
            /// </summary>
            static readonly string YandexMapsLocationTemplate = @"https://yandex.com/maps/?whatshere%5Bpoint%5D={0}%2C{1}&whatshere%5Bzoom%5D={2}";

            public static void ShowLocationOnMap(Context context, decimal latitude, decimal longitude)
            {
                string requestUrl = string.Format(YandexMapsLocationTemplate,
                    longitude.ToString(ControlUtils.StandartNumberFormatInfo),
                    latitude.ToString(ControlUtils.StandartNumberFormatInfo), ZoomLevel);

                Intent intent = new Intent(Intent.ActionView, Uri.Parse(requestUrl));
                context.StartActivity(intent);
            }

            public static void ShowDirectionsOnMap(Context context, decimal latitudeFrom, decimal longitudeFrom, decimal latitudeTo, decimal longitudeTo)
            {
                string requestUrl = string.Format(YandexMapsDirectionTemplate,
                    latitudeFrom.ToString(ControlUtils.StandartNumberFormatInfo),
                    longitudeFrom.ToString(ControlUtils.StandartNumberFormatInfo),
                    latitudeTo.ToString(ControlUtils.StandartNumberFormatInfo),
                    longitudeTo.ToString(ControlUtils.StandartNumberFormatInfo), ZoomLevel);

                Intent intent = new Intent(Intent.ActionView, Uri.Parse(requestUrl));
                context.StartActivity(intent);
            }
        }
    }
}
