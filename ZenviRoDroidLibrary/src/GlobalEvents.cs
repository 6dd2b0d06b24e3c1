using System;
using System.Threading;
using Android.App;
using Android.Content;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// App-wide events: screens raise them (OnX) when something happens that other open screens show.
	/// </summary>
	public static class GlobalEvents
	{
		/// <summary>
		/// Starts at zero, so the first code handed out is 1. Interlocked keeps codes distinct even
		/// when several threads ask at once.
		/// </summary>
		static int lastRequestCode;

		public static event EventHandler<ActivityResultEventArgs> GlobalActivityResult;

		public static event EventHandler VisitStarted;

		public static event EventHandler VisitFinalized;

		public static event EventHandler ApplicationUpgraded;

		public static event EventHandler DataTransferedFromBackEnd;

		public static event EventHandler ShowCustomerOperationClicked;

		public static event EventHandler UserMessagesChanged;

		/// <summary>
		/// A request code no other StartActivityForResult of the session uses.
		/// </summary>
		public static int GetNextRequestCode() => Interlocked.Increment(ref lastRequestCode);

		/// <summary>
		/// Every subscriber receives every result, so a handler must compare requestCode with the
		/// one it got from GetNextRequestCode.
		/// </summary>
		public static void OnGlobalActivityResult(object sender, int requestCode, Result resultCode, Intent data) =>
			GlobalActivityResult?.Invoke(sender, new ActivityResultEventArgs(requestCode, resultCode, data));

		/// <summary>
		/// With no subscribers, raising an event does nothing. These events always pass a null
		/// sender.
		/// </summary>
		public static void OnVisitStarted() => VisitStarted?.Invoke(null, EventArgs.Empty);

		public static void OnVisitFinalized() => VisitFinalized?.Invoke(null, EventArgs.Empty);

		public static void OnApplicationUpgraded() => ApplicationUpgraded?.Invoke(null, EventArgs.Empty);

		public static void OnDataTransferFromBackEnd() => DataTransferedFromBackEnd?.Invoke(null, EventArgs.Empty);

		public static void OnShowCustomerOperationClicked() => ShowCustomerOperationClicked?.Invoke(null, EventArgs.Empty);

		public static void OnUserMessagesChanged() => UserMessagesChanged?.Invoke(null, EventArgs.Empty);
	}
}
