using System;
using System.Globalization;
using Android.Content;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Library
{
	/// <summary>
	/// The session state the screens share: the current context, the parameters of the app, the user
	/// and what the user has under way.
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
	
		public static UserInfo UserInfo => AppCache.UserInfo;

		public static SEC.User User => UserInfo.User;

		public static CUS.Agent Agent => UserInfo.Agent;

		public static PDA.Visit Visit => UserInfo.ActiveVisit;

		public static bool IsVisitOnGoing => Visit != null;

		public static long? CurrentCustomerId => Visit?.IdCustomer;

		public static string CurrentCustomerSignboard => Visit?.SelectedCustomer?.DsSignboard;

		public static string CurrencySymbol => Parameters.DsCurrencyCode ?? CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;

		/// <summary>The authority of the app's file provider, which shares files with other apps.</summary>
		public static string CacheFileProviderName => Context.PackageName + ".fileprovider";

		public static void FillUserInfo(long? idUser) => UserInfo.Fill(idUser);

		public static void ClearVisitInfo() => UserInfo.SetActiveVisit(null);

		static TSM.ActivityDate onGoingActivityDate;

		/// <summary>
		/// The activity day the user has started and not finished (a supervisor's work-with,
		/// certification...); read from the local data until a screen sets it.
		/// </summary>
		public static TSM.ActivityDate OnGoingActivityDate
		{
			get { return onGoingActivityDate ?? (onGoingActivityDate = TSM.ActivityDate.RetrieveFirst("DT_DAY_START IS NOT NULL AND DT_DAY_END IS NULL ORDER BY DT_DAY_START DESC")); }
			set { onGoingActivityDate = value; }
		}

		/// <summary>The ongoing activity day is of an earlier day.</summary>
		public static bool IsOngoingActivityDatePast => OnGoingActivityDate?.DtActivity != null && OnGoingActivityDate.DtActivity.Value.Date < DateTime.Today;

		/// <summary>
		/// Closes what was left open on an earlier day: the activity day and the visit end at the end of
		/// the day they were started on.
		/// </summary>
		public static void FinishUnfinishedActivitiesAndVisits()
		{
			TSM.ActivityDate activityDate = OnGoingActivityDate;
			if (activityDate != null && IsOngoingActivityDatePast)
			{
				activityDate.DtDayEnd = activityDate.DtActivity.Value.Date.AddDays(1).AddSeconds(-1);
				activityDate.VrFlSent = false;
				activityDate.Save();
				OnGoingActivityDate = null;
			}

			PDA.Visit visit = Visit;
			if (visit?.DtVisitStart != null && visit.DtVisitStart.Value.Date < DateTime.Today)
			{
				visit.DtVisitEnd = visit.DtVisitStart.Value.Date.AddDays(1).AddSeconds(-1);
				visit.VrFlSent = false;
				visit.Save();
				ClearVisitInfo();
			}
		}
	}
}
