using System;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The app's parameters (Global.Parameters): the back end's address and the transfer state are
	/// kept in preferences; the login token lives for the session.
	/// </summary>
	public class GlobalParameters
	{
		public string WebServiceUrl
		{
			get { return Preferences.GetString(nameof(WebServiceUrl)); }
			set { Preferences.Set(nameof(WebServiceUrl), value); }
		}

		public string LoggedInToken { get; set; }

		/// <summary>
		/// The state of the last transfer; a data set received and not yet confirmed keeps the user on
		/// the sync screen.
		/// </summary>
		public TransferStatusses TransferStatus
		{
			get
			{
				return Enum.TryParse(Preferences.GetString(nameof(TransferStatus)), out TransferStatusses status) ? status : TransferStatusses.Completed;
			}
			set { Preferences.Set(nameof(TransferStatus), value.ToString()); }
		}
	}
}
