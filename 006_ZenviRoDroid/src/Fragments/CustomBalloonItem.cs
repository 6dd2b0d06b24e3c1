using Android.Content;
using RU.Yandex.Garsatia.Overlay.Balloon;
using RU.Yandex.Garsatia.Utils;

namespace ZenviRo.Droid.Fragments
{
    /// <summary>
    /// The balloon of a customer pin on the Yandex map: the customer's texts under the pin's icon. A
    /// tap on its text raises BalloonViewClick.
    /// </summary>
    public class CustomBalloonItem : BalloonItem
    {
        public CustomBalloonItem(Context context, GeoPoint geoPoint, int imageResourceId, string title, string snippet, string description)
            : base(context, geoPoint)
        {
            ImageResourceId = imageResourceId;
            Title = title;
            Snippet = snippet;
            Description = description;
        }

        /// <summary>
        /// The drawable resource of the pin the balloon belongs to.
        /// </summary>
        public int ImageResourceId { get; }

        public string Title { get; }

        public string Snippet { get; }

        public string Description { get; }

        public override void InflateView(Context context)
        {
            base.InflateView(context);
            // The balloon's own listener receives the taps on its text, so the handlers of
            // BalloonViewClick hear them.
            SetOnBalloonViewClickListener(Resource.Id.ymk_balloon_text_view, OnBalloonListener);
        }
    }
}
