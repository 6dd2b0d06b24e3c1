/*
 * Holds one entry of the reports menu: the report it opens, its caption, description and round
 * icon.
 */
using Android.Graphics.Drawables;

namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportList
    {
        public ReportTypes ReportType { get; set; }
        public string ReportName { get; set; }
        public string ReportDescription { get; set; }
        public Drawable ReportIconDrawable { get; set; }
    }
}
