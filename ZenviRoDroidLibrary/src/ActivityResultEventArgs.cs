using System;
using Android.App;
using Android.Content;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// A screen's result, as GlobalEvents.GlobalActivityResult passes it on.
	/// </summary>
	public partial class ActivityResultEventArgs : EventArgs
	{
		public int RequestCode { get; set; }

		public Result ResultCode { get; set; }

		public Intent Data { get; set; }
	}
}
