using System;

namespace ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting
{
	/// <summary>
	/// One photo of a visit in the photo report, with the survey question it answered. The back end
	/// may give its addresses relative to the web service; the absolute ones are what the screens load.
	/// </summary>
	public partial class PhotoReportImageItem
	{
		public long? IdResultDetailPhoto { get; set; }

		public string Survey { get; set; }

		public string Question { get; set; }

		public string PhotoUrl { get; set; }

		public string ThumbnailUrl { get; set; }

		public string GetAbsolutePhotoUri => ToAbsolute(PhotoUrl);

		public string GetAbsoluteThumbnailUri => ToAbsolute(ThumbnailUrl);

		static string ToAbsolute(string url)
		{
			if (string.IsNullOrEmpty(url) || Uri.IsWellFormedUriString(url, UriKind.Absolute))
				return url;
			return new Uri(new Uri(Global.Parameters.WebServiceUrl.TrimEnd('/') + "/"), url.TrimStart('/')).ToString();
		}
	}
}
