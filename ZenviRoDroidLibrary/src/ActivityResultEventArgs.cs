using System;
using Android.App;
using Android.Content;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// An activity result as a screen received it, passed on to whoever listens to GlobalEvents.GlobalActivityResult.
	/// </summary>
	public partial class ActivityResultEventArgs : EventArgs
	{
		public ActivityResultEventArgs(int requestCode, Result resultCode, Intent data)
		{
			RequestCode = requestCode;
			ResultCode = resultCode;
			Data = data;
		}

		public int RequestCode { get; }

		public Result ResultCode { get; }

		/// <summary>
		/// The intent the finished screen returned; null when it set none.
		/// </summary>
		public Intent Data { get; }
	}
}
