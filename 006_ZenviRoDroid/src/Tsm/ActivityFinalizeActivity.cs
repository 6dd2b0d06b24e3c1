/*
 * Lists the customers audited during the ongoing activity date, grouped under header rows for
 * their responsible user. From the long-press menu the user can open a customer's details or write
 * a comment on a customer or a user, and the button closes the activity date. StartUp loads the
 * activity and date from Global.OnGoingActivityDate and then builds the list with
 * GetAuditedCustomerList. Tapping a row stores its position in selectedItemIndex and then opens
 * the context menu, and both menu callbacks read that index. After a comment is saved or cleared,
 * the activity's comment collection is set to null and the list is rebuilt from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using Android.Support.V7.Widget;
using ZenviRo.Droid.UI.Adapters;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Tsm
{
	/// <summary>
	/// Because orientation and screen-size changes are declared here, rotation does not recreate
	/// the activity, so the adapter and selectedItemIndex survive it.
	/// </summary>
	[Activity(Label = "@string/ActivityFinalizeActivity_Title", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class ActivityFinalizeActivity : BaseActivity
	{
		#region variables

		private RecyclerView rcvAuditedCustomers;
		private AuditedCustomersAdapter auditedCustomersAdapter;

		private TSM.Activity currentActivity;
		private TSM.ActivityDate currentActivityDate;

		private Button btnFinishAuditActivity;

		/// <summary>
		/// Position in auditedCustomersAdapter.AuditedCustomers of the last tapped row; the
		/// ItemClick handler sets it before the context menu is created.
		/// </summary>
		private int selectedItemIndex;

		#endregion

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.tmp_activity_finalize_activity);

			StartUp();
		}

		public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu(menu, v, menuInfo);

			// Customer rows get both items. A header row gets only the comment item, and only when
			// the current user's FlLockComment is false or the header's user has a non-empty
			// DsGpid.
			if (v.Id == Resource.Id.rcvAuditedCustomers)
			{
				AuditedCustomerItem auditedCustomerItem = auditedCustomersAdapter.AuditedCustomers[selectedItemIndex];

				if (!auditedCustomerItem.IsHeader)
					menu.Add(0, 0, 0, Resources.GetString(Resource.String.ActivityFinalizeActivity_Context_OpenDetails));
				if (!auditedCustomerItem.IsHeader || !Global.User.FlLockComment || !SEC.User.GetInstance(auditedCustomerItem.IdUser).DsGpid.IsNullOrEmpty())
					menu.Add(0, 1, 1, Resources.GetString(Resource.String.ActivityFinalizeActivity_Context_SendComment));
			}
		}

		/// <summary>
		/// Item id 0 opens details and id 1 edits a comment, matching the ids added in
		/// OnCreateContextMenu; every id returns true.
		/// </summary>
		public override bool OnContextItemSelected(IMenuItem item)
		{
			AuditedCustomerItem auditedCustomerItem = auditedCustomersAdapter.AuditedCustomers[selectedItemIndex];

			if (item.ItemId == 0)
			{
				if (!auditedCustomerItem.IsHeader)
				{
					Intent intent = new Intent(this, typeof(ActivityFinalizeDetailActivity));
					intent.PutExtra(@"IdCustomerLong", auditedCustomerItem.IdCustomer);
					StartActivity(intent);
				}
			}
			else if (item.ItemId == 1)
			{
				// A header row targets its user's id with comment type 1, and a customer row
				// targets the customer id with type 2. GetAuditedCustomerList looks comments up
				// with the same pairs.
				long? idCommentTarget = auditedCustomerItem.IsHeader ? auditedCustomerItem.IdUser : auditedCustomerItem.IdCustomer;

				// If no comment is found, the dialog opens empty and a new comment is built on
				// first save.
				TSM.ActivityComment comment = currentActivity.ActivityComments.FirstOrDefault(m => m.IdCommentTarget.Equals(idCommentTarget) && m.IdCommentType == (auditedCustomerItem.IsHeader ? 1 : 2));
				ActivityCommentDialog dialog = new ActivityCommentDialog(comment?.DsComment);
				dialog.DialogResult += (ss, e) =>
				{
					try
					{
						// Assigning the captured variable here also lets this dialog's Clear
						// handler act on a comment created in the same dialog.
						if (comment == null)
						{
							comment = new TSM.ActivityComment();
							comment.IdActivity = currentActivity.IdActivity;
							comment.IdActivityDate = currentActivityDate.IdActivityDate;
							comment.IdCommentTarget = idCommentTarget;
							comment.IdCommentType = auditedCustomerItem.IsHeader ? 1 : 2;
							comment.DsUniqueKey = Guid.NewGuid().ToString();
							comment.DsActivityUniqueKey = currentActivity.DsUniqueKey;
							comment.DsActivityDateUniqueKey = currentActivityDate.DsUniqueKey;
							comment.Valid = true;
						}

						comment.DsComment = e.DsActivityComment;
						if (comment.Save())
						{
							ControlUtils.ShowToast(this, "Comment is saved.");
							currentActivity.ActivityComments = null;
							UpdateList();
						}
						else
						{
							ControlUtils.NotificationShow(this, "Couldn't save comment", "Error");
						}
					}
					catch (Exception ex)
					{
					}
				};
				// Clearing does not delete the comment: it marks it Valid = false and saves it,
				// and nothing happens if no comment exists yet.
				dialog.Clear += (s, e) =>
				{
					if (comment != null)
					{
						comment.Valid = false;
						if (comment.Save())
						{
							ControlUtils.ShowToast(this, "Comment is saved.");
							currentActivity.ActivityComments = null;
							UpdateList();
						}
						else
						{
							ControlUtils.NotificationShow(this, "Couldn't save comment", "Error");
						}
					}
				};
				dialog.Show(SupportFragmentManager, "CommentDialog");
			}

			return true;
		}

		#region main functions

		private void StartUp()
		{
			btnFinishAuditActivity = FindViewById<Button>(Resource.Id.btnFinishAuditActivity);
			btnFinishAuditActivity.Click += BtnFinishAuditActivity_Click;

			// Global.OnGoingActivityDate must be set before this screen starts; the activity is
			// loaded by that date's IdActivity.
			currentActivity = new TSM.Activity(Global.OnGoingActivityDate.IdActivity);
			currentActivityDate = Global.OnGoingActivityDate;

			// currentActivity and currentActivityDate must already be set, because building the
			// list reads both.
			auditedCustomersAdapter = new AuditedCustomersAdapter(GetAuditedCustomerList());

			rcvAuditedCustomers = FindViewById<RecyclerView>(Resource.Id.rcvAuditedCustomers);
			var layoutManager = new LinearLayoutManager(rcvAuditedCustomers.Context, LinearLayoutManager.Vertical, false);
			rcvAuditedCustomers.SetLayoutManager(layoutManager);
			rcvAuditedCustomers.SetAdapter(auditedCustomersAdapter);
			auditedCustomersAdapter.ItemClick += (s, e) =>
			{
				selectedItemIndex = auditedCustomersAdapter.AuditedCustomers.IndexOf(e);
				rcvAuditedCustomers.ShowContextMenu();
			};
			// Registering is what makes the ShowContextMenu call from ItemClick reach
			// OnCreateContextMenu for the RecyclerView.
			RegisterForContextMenu(rcvAuditedCustomers);
		}

		private void BtnFinishAuditActivity_Click(object sender, EventArgs e)
		{
			ControlUtils.ConfirmShow(this, GetString(Resource.String.ActivityEnd), () =>
			{
				// The global ongoing date is cleared and Result.Ok returned only if the save
				// succeeds; otherwise the screen stays open.
				currentActivityDate.DtDayEnd = DateTime.Now;
				currentActivityDate.VrFlSent = false;
                if (currentActivityDate.Save())
                {
                    ControlUtils.ShowToast(this, Global.Context.GetString(Resource.String.ActivityFinalizeActivity_FinishAuditActivity));
                    Global.OnGoingActivityDate = null;
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    ControlUtils.NotificationShow(this, "Couldn't finish activity", "Error");
                }
            });
		}

		private void UpdateList()
		{
			auditedCustomersAdapter.AuditedCustomers = GetAuditedCustomerList();
		}

		private List<AuditedCustomerItem> GetAuditedCustomerList()
		{
			// Builds one row per customer in the activity date, then regroups the rows by
			// responsible user, with a header row before each group.
			List<TSM.ActivityDateCustomer> activityDateCustomers = TSM.ActivityDateCustomer.RetriveByActivityDate(currentActivityDate.IdActivityDate);
			List<AuditedCustomerItem> auditedCustomers = new List<AuditedCustomerItem>();

			activityDateCustomers.ForEach(av =>
			{
				CUS.Customer customer = CUS.Customer.GetInstance(av.IdCustomer);

				long? idUser = null;
				CUS.VisitPlan visitPlan = customer.GetVisitPlan();
				// The responsible user comes from the visit plan's agent; without one, the first
				// user in the route's hierarchy is used, and idUser stays null if none matches or
				// the customer has no visit plan.
				if (visitPlan?.Agent?.IdUser != null)
				{
					idUser = visitPlan.Agent.IdUser;
				}
				else if (visitPlan != null)
				{
					idUser = SEC.User.RetrieveAll().FirstOrDefault(u => u.IdHierarchy.Equals(visitPlan.Route.IdHierarchy))?.IdUser;
				}
				auditedCustomers.Add(new AuditedCustomerItem($"{customer.DsSignboard} \\ {customer.DsTitle} \\ {customer.DsAddress}", false,
					currentActivity.ActivityComments.FirstOrDefault(ac => ac.IdCommentTarget == av.IdCustomer && ac.IdCommentType == 2)?.DsComment,
					0,
					idUser)
				{ IdCustomer = av.IdCustomer });
			});

			List<AuditedCustomerItem> newAuditedCustomers = new List<AuditedCustomerItem>();

			// GroupBy keeps groups in the order their keys first appear and keeps rows in their
			// original order. For example, customers A (user 5), B (no user) and C (user 5)
			// become: header 5, A, C, header for the null key, B.
			foreach (var group in auditedCustomers.GroupBy(ac => ac.IdUser))
			{
				// Header rows carry the user id but no IdCustomer, which is why the details item
				// is never offered for them.
				SEC.User user = SEC.User.GetInstance(group.Key);
				newAuditedCustomers
					.Add(new AuditedCustomerItem(user.DsUserDescription, true,
					currentActivity.ActivityComments.FirstOrDefault(ac => ac.IdCommentTarget == group.Key && ac.IdCommentType == 1)?.DsComment, 0, group.Key));

				newAuditedCustomers.AddRange(group.ToList());
			}

			return newAuditedCustomers;
		}

		#endregion




	}
}
