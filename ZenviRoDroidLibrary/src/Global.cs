using Android.Content;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The session state the screens share: the current context and the parameters of the app.
	/// </summary>
	public static partial class Global
	{
		static Context context;

		/// <summary>
		/// The context dialogs and resources go through: the application at start, then each screen
		/// that comes to the front. The control library reads it as ControlUtils.GlobalContext.
		/// </summary>
		public static Context Context
		{
			get { return context ?? Android.App.Application.Context; }
			set { context = ControlUtils.GlobalContext = value; }
		}

		public static GlobalParameters Parameters { get; } = new GlobalParameters();
	}
}
