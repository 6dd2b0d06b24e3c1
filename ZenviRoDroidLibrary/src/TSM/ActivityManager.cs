using System;
using System.Data.Common;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace TSM
{
	/// <summary>
	/// Creates, edits and deletes activities on the device, each with its days and members in one
	/// transaction. The rows are flagged unsent, so the next transfer takes them to the back end.
	/// </summary>
	public static partial class ActivityManager
	{
		/// <summary>
		/// Stores a new activity with the days and members added to it. The activity belongs to the
		/// logged-in user unless it names its owner. Within the caller's transaction when one is
		/// given (the caller commits), else in its own. A record that does not validate throws.
		/// </summary>
		public static void CreateActivity(Activity activity, DbTransaction transaction)
		{
			if (transaction != null)
			{
				Create(activity);
				return;
			}

			using (var ownTransaction = DbUtils.SfaDb.BeginTransaction())
			{
				Create(activity);
				ownTransaction.Commit();
			}
		}

		/// <summary>Stores the changed activity (its description) to be sent again.</summary>
		public static void EditActivity(Activity activity)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				activity.VrFlSent = false;
				SaveOrThrow(activity);
				transaction.Commit();
			}
		}

		/// <summary>Deletes the activity with its days and members: they stay stored as not valid and are sent so.</summary>
		public static void DeleteActivity(Activity activity)
		{
			using (var transaction = DbUtils.SfaDb.BeginTransaction())
			{
				foreach (ActivityDate activityDate in activity.ActivityDates)
				{
					activityDate.Valid = false;
					activityDate.VrFlSent = false;
					SaveOrThrow(activityDate);
				}

				foreach (ActivityMember activityMember in activity.ActivityMembers)
				{
					activityMember.Valid = false;
					activityMember.VrFlSent = false;
					SaveOrThrow(activityMember);
				}

				activity.Valid = false;
				activity.VrFlSent = false;
				SaveOrThrow(activity);
				transaction.Commit();
			}
		}

		static void Create(Activity activity)
		{
			activity.DsUniqueKey = Guid.NewGuid().ToString();
			activity.IdUser = activity.IdUser ?? UserSettings.LastEnteredUserId;
			activity.VrFlSent = false;
			SaveOrThrow(activity);

			foreach (ActivityDate activityDate in activity.ActivityDates)
			{
				activityDate.IdActivity = activity.IdActivity;
				activityDate.DsUniqueKey = Guid.NewGuid().ToString();
				activityDate.DsActivityUniqueKey = activity.DsUniqueKey;
				activityDate.VrFlSent = false;
				SaveOrThrow(activityDate);
			}

			foreach (ActivityMember activityMember in activity.ActivityMembers)
			{
				activityMember.IdActivity = activity.IdActivity;
				activityMember.DsUniqueKey = Guid.NewGuid().ToString();
				activityMember.DsActivityUniqueKey = activity.DsUniqueKey;
				activityMember.VrFlSent = false;
				SaveOrThrow(activityMember);
			}
		}

		static void SaveOrThrow<T>(DbObject<T> item) where T : DbObject<T>, new()
		{
			if (!item.Save())
				throw new InvalidOperationException(item.GetErrorText());
		}
	}
}
