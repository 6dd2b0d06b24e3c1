/*
 * Hosts one BaseFragment in the frlRoot frame, plus a left drawer whose items switch that fragment
 * between the user and customer operation dashboards, open the sync screen or exit. Global events
 * that arrive while other screens are in front only record a pending ReturnBackProcess value.
 * OnResumeFragments reads that value when the activity returns, refreshes or finishes, and then
 * resets it to None. The toolbar title and subtitle come from UserSettings, and the backup user's
 * description goes first when a backup user id is set. OnCreate subscribes to the global events
 * and OnDestroy removes the same handlers before ending the process.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Graphics.Drawable;
using Java.Lang;
using Java.IO;
using ZenviRo.Droid.Library;
using Android.Preferences;
using static ZenviRo.Droid.Library.ORM.DbUtils;
using meltenex.pep.stdlib.Logger;

namespace ZenviRo.Droid.Activities
{
	[Activity(WindowSoftInputMode = SoftInput.StateHidden
		, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize
		, Label = "@string/MainActivity_LeftMenuItemMe")]
	// ReSharper disable once UnusedMember.Global
	public class MainActivity : BaseActivity
	{
		#region local enums
		/// <summary>
		/// The pending action that OnResumeFragments carries out when the activity comes back to
		/// the front; None means nothing is pending.
		/// </summary>
		private enum ReturnBackProcess
		{
			None,
			ShowCustomerOperation,
			ShowUserOperation,  
			ApplicationUpgraded,
            UserMessagesChanged,
            DataTransferedFromBackEnd
		}
		#endregion

		#region local properties
		/// <summary>
		/// Written by the global event handlers and cleared at the end of OnResumeFragments. Each
		/// handler overwrites it, so only the last event raised before a resume is acted on.
		/// </summary>
		private ReturnBackProcess ScreenReturnBackProcess { get; set; }

        private Android.Support.Design.Widget.NavigationView NavigationView;

        private Adapters.LeftNavigationAdapter ActivityLeftNavAdapter { get; set; }

		/// <summary>
		/// Backing field for LeftNavItems, filled on first read.
		/// </summary>
		private List<Adapters.LeftNavigationAdapterItem> leftNavItems = null;

		/// <summary>
		/// The drawer view currently shown. It holds the enum's default value until
		/// RefreshMainActivity sets it. LeftNavItemClicked uses it to skip redundant refreshes, and
		/// ToolbarIconResourceId uses it to pick the icon.
		/// </summary>
		private Adapters.LeftNavigationAdapterDataType LeftNavigationSelectedItemDataType { get; set; }

		/// <summary>
		/// The fragment in frlRoot. Later RefreshDashboard and CurrentFragmentType calls go through
		/// this reference, so it must point at the fragment actually on screen.
		/// </summary>
		private Fragments.BaseFragment MainFragment { get; set; }

		private DrawerLayout DrawerLayoutMain { get; set; }

		private RecyclerView rcvLeftDrawer { get; set; }

		private FrameLayout frlRoot { get; set; }
		#endregion

		#region local methods
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
            
            // The override of SetContentView below also finds the drawer, recycler view and frame,
            // so it must run before anything here touches them.
            SetContentView(Resource.Layout.MainActivity);

			// Loads any unfinished visit into Global before the titles are set, and posts a
			// notification if one is ongoing.
			RetrieveUnfinishedVisit();
			
            // With a backup user, the title is the backup description and the subtitle the user's
            // own description; otherwise the title is the user description and the subtitle is
            // empty. RefreshMainActivity repeats the same rule for the Me view.
            if (UserSettings.LastEnteredBackupUserId != null)
            {
                SetTitle(UserSettings.LastEnteredUserBackupDescription);
                SetSubtitle(UserSettings.LastEnteredUserDescription);
            }
            else
            {
                SetTitle(UserSettings.LastEnteredUserDescription);
                SetSubtitle(string.Empty);
            }

			// On a fresh start a new fragment is placed. After a recreate the fragment manager has
			// already restored the old one, so it is only looked up, which avoids stacking a
			// second instance.
			if(bundle == null)
			    ChangeMainFragment(new Fragments.BaseFragment());
			else
			    MainFragment = SupportFragmentManager.FindFragmentById(Resource.Id.frlRoot) as Fragments.BaseFragment;
			
			// Each subscription here has a matching removal in OnDestroy; adding a new event means
			// adding both.
			GlobalEvents.VisitStarted += GlobalEvents_VisitStarted;
			GlobalEvents.VisitFinalized += GlobalEvents_VisitFinalized;
			GlobalEvents.ApplicationUpgraded += GlobalEvents_ApplicationUpgraded;
            GlobalEvents.UserMessagesChanged += GlobalEvents_UserMessagesChanged;
            GlobalEvents.DataTransferedFromBackEnd += GlobalEvents_DataTransferedFromBackEnd;
            GlobalEvents.ShowCustomerOperationClicked += GlobalEvents_ShowCustomerOperationClicked;
        }

		protected override void OnResume()
		{
			base.OnResume();
		}

		/// <summary>
		/// Runs once the fragments have resumed, so MainFragment is attached before
		/// RefreshDashboard is called. A pending event takes precedence: ApplicationUpgraded
		/// finishes the activity and the two data events refresh the dashboard. With nothing
		/// pending, the dashboard is still refreshed while customer operations is the selected
		/// view.
		/// </summary>
		protected override void OnResumeFragments()
		{
			base.OnResumeFragments();

			if (ScreenReturnBackProcess == ReturnBackProcess.ShowCustomerOperation)
				RefreshMainActivity(Adapters.LeftNavigationAdapterDataType.CustomerOperations);
			else if (ScreenReturnBackProcess == ReturnBackProcess.ShowUserOperation)
				RefreshMainActivity(Adapters.LeftNavigationAdapterDataType.Me);
			else if (ScreenReturnBackProcess == ReturnBackProcess.ApplicationUpgraded)
				Finish();
            else if (ScreenReturnBackProcess == ReturnBackProcess.UserMessagesChanged || ScreenReturnBackProcess == ReturnBackProcess.DataTransferedFromBackEnd)
                MainFragment.RefreshDashboard();
            else if (LeftNavigationSelectedItemDataType == Adapters.LeftNavigationAdapterDataType.CustomerOperations)
				MainFragment.RefreshDashboard();

			// Cleared so the same action is not repeated on the next resume.
			ScreenReturnBackProcess = ReturnBackProcess.None;
		}

		protected override void OnDestroy()
		{
			GlobalEvents.VisitStarted -= GlobalEvents_VisitStarted;
			GlobalEvents.VisitFinalized -= GlobalEvents_VisitFinalized;
			GlobalEvents.ApplicationUpgraded -= GlobalEvents_ApplicationUpgraded;
            GlobalEvents.UserMessagesChanged -= GlobalEvents_UserMessagesChanged;
            GlobalEvents.DataTransferedFromBackEnd -= GlobalEvents_DataTransferedFromBackEnd;
            GlobalEvents.ShowCustomerOperationClicked -= GlobalEvents_ShowCustomerOperationClicked;

            // The handlers are removed first so that nothing raised during shutdown reaches this
            // instance.
            Log.Write("Shutting Down. OnDestroy Method");

            // Ends the application's process once the main screen is destroyed.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            base.OnDestroy();
		}

		/// <summary>
		/// Besides inflating the layout, this finds the drawer views and builds the drawer adapter
		/// from LeftNavItems, routing item clicks to LeftNavItemClicked.
		/// </summary>
		public override void SetContentView(int layoutResID)
		{
			base.SetContentView(layoutResID);

			DrawerLayoutMain = FindViewById<DrawerLayout>(Resource.Id.dlMain);
			DrawerLayoutMain.SetDrawerShadow(Resource.Drawable.left_drawer_shadow, GravityCompat.Start);

            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_toolbar_drawer);

            NavigationView = FindViewById<Android.Support.Design.Widget.NavigationView>(Resource.Id.NavigationView);

            ActivityLeftNavAdapter = new Adapters.LeftNavigationAdapter(LeftNavItems);
            ActivityLeftNavAdapter.LeftNavigationItemClick += (s, e) => LeftNavItemClicked(e);

            rcvLeftDrawer = FindViewById<RecyclerView>(Resource.Id.recyclerViewLeft);
            rcvLeftDrawer.SetAdapter(ActivityLeftNavAdapter);
            rcvLeftDrawer.HasFixedSize = true;
            rcvLeftDrawer.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });
            // Adds vertical spacing between drawer items using the medium padding dimension.
            rcvLeftDrawer.AddItemDecoration(new ControlLibrary.RecyclerViewSpacesItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.global_padding_medium), false, 1));

            frlRoot = FindViewById<FrameLayout>(Resource.Id.frlRoot);
		}

		/// <summary>
		/// The home button shows the drawer indicator set in SetContentView, so it opens the left
		/// drawer instead of navigating up.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Android.Resource.Id.Home:
					DrawerLayoutMain.OpenDrawer(GravityCompat.Start);
					return true;
			}
			
			return base.OnOptionsItemSelected(item);
		}

		public override void OnBackPressed()
		{
			// Back does not leave at once: it first returns from customer operations to the Me
			// view, and only otherwise asks for confirmation.
			ExitApplication(false);
		}

		public override int? ToolbarBackgroundColorResourceId
		{
			get { return Resource.Color.primary_color_layer; }
		}

		public override int? ToolbarTitleTextAppearanceResourceId
		{
			get { return Resource.Style.StyleToolbarText; }
		}

		public override int? ToolbarSubTitleTextAppearanceResourceId
		{
			get { return Resource.Style.StyleToolbarText; }
		}

		public override int? ToolbarIconResourceId
		{
			get
			{
				// The Me view gets the "me" icon; every other selected value, including the
				// default, gets the customer icon.
				return this.LeftNavigationSelectedItemDataType == Adapters.LeftNavigationAdapterDataType.Me ?
					Resource.Drawable.toolbar_icon_me :
					Resource.Drawable.toolbar_icon_customer;
			}
		}

		/// <summary>
		/// Like the handlers below it, this only records the pending action; the screen change
		/// happens in OnResumeFragments when the activity is back in front.
		/// </summary>
		private void GlobalEvents_VisitStarted(object sender, System.EventArgs e)
		{
			ScreenReturnBackProcess = ReturnBackProcess.ShowCustomerOperation;
		}

		private void GlobalEvents_VisitFinalized(object sender, System.EventArgs e)
		{
			ScreenReturnBackProcess = ReturnBackProcess.ShowUserOperation;
			// When the ongoing activity is of TSM type, its customer list opens right away; the Me
			// view is shown on return.
			ShowActivityCustomerListIfNecessary();
		}

		private void GlobalEvents_ApplicationUpgraded(object sender, System.EventArgs e)
		{
			ScreenReturnBackProcess = ReturnBackProcess.ApplicationUpgraded;
		}

        private void GlobalEvents_UserMessagesChanged(object sender, System.EventArgs e)
        {
            ScreenReturnBackProcess = ReturnBackProcess.UserMessagesChanged;
        }

        private void GlobalEvents_DataTransferedFromBackEnd(object sender, System.EventArgs e)
        {
            ScreenReturnBackProcess = ReturnBackProcess.DataTransferedFromBackEnd;
        }

        /// <summary>
        /// Three paths are possible. If the ongoing activity date is past, unfinished activities
        /// and visits are closed and SyncActivity starts with a forced data send. If an activity
        /// date is ongoing, a Certification activity opens CertificationCustomerActivity, a
        /// CrPerformance activity opens WorkWithSurveyActivity, and any other type does nothing.
        /// With no ongoing activity date, the customer operations view is shown.
        /// </summary>
        private void GlobalEvents_ShowCustomerOperationClicked(object sender, System.EventArgs e)
        {
            if (Global.IsOngoingActivityDatePast)
            {
                Global.FinishUnfinishedActivitiesAndVisits();

                var tmpIntent = new Intent(this, typeof(SyncActivity));
                tmpIntent.PutExtra(SyncActivity.ActivityInputParam_ForceDataSend, true);
                this.StartActivity(tmpIntent);
            }
            else if (Global.OnGoingActivityDate != null)
            {
                // A visit without a customer id passes 0.
                var tmpCustomerId = Global.Visit.IdCustomer?? 0;
                var tmpActivityId = Global.OnGoingActivityDate.IdActivity;

                if (Global.OnGoingActivityDate.Activity.ActivityType.ActivityTypeEnum == TSM.ActivityTypes.Certification)
                {
                    var tmpIntent = new Intent(this, typeof(Activities.CertificationCustomerActivity));

                    tmpIntent.PutExtra(Activities.CertificationCustomerActivity.ActivityInputParam_IdActivity, tmpActivityId);
                    tmpIntent.PutExtra(Activities.CertificationCustomerActivity.ActivityInputParam_IdActivityDate, Global.OnGoingActivityDate.IdActivityDate);
                    tmpIntent.PutExtra(Activities.CertificationCustomerActivity.ActivityInputParam_IdSurveyCustomerActivity, TSM.Activity.GetInstance(tmpActivityId).IdSurveyCustomerActivity);
                    tmpIntent.PutExtra(Activities.CertificationCustomerActivity.ActivityInputParam_IdCustomer, tmpCustomerId);
                    this.StartActivity(tmpIntent);
                }
                else if(Global.OnGoingActivityDate.Activity.ActivityType.ActivityTypeEnum == TSM.ActivityTypes.CrPerformance)
                {
                    var tmpIntent = new Intent(this, typeof(Activities.WorkWithSurveyActivity));

                    // The activity, date and customer keys use CertificationCustomerActivity's
                    // parameter names, while the survey and visit keys use
                    // WorkWithSurveyActivity's. A missing visit id is sent as 0.
                    tmpIntent.PutExtra(Activities.CertificationCustomerActivity.ActivityInputParam_IdActivity, tmpActivityId);
                    tmpIntent.PutExtra(Activities.CertificationCustomerActivity.ActivityInputParam_IdActivityDate, Global.OnGoingActivityDate.IdActivityDate);
                    tmpIntent.PutExtra(WorkWithSurveyActivity.ActivityInputParam_IdSurvey, TSM.Activity.GetInstance(tmpActivityId).IdSurveyCrPerformance);
                    tmpIntent.PutExtra(Activities.CertificationCustomerActivity.ActivityInputParam_IdCustomer, tmpCustomerId);
                    tmpIntent.PutExtra(WorkWithSurveyActivity.ActivityInputParam_IdVisit, Global.Visit.IdVisit ?? 0);
                    this.StartActivity(tmpIntent);
                }
            }
            else
                RefreshMainActivity(Adapters.LeftNavigationAdapterDataType.CustomerOperations);
        }

        /// <summary>
        /// Skipped while finishing. CommitAllowingStateLoss lets the replace go through even after
        /// state has been saved, but that change may then be missing from a later restore.
        /// </summary>
        private void ChangeMainFragment(Fragments.BaseFragment newFragment)
		{
			if (this.IsFinishing)
				return;

			MainFragment = newFragment;

			using (var fragmentTransaction = this.SupportFragmentManager.BeginTransaction())
			{
				fragmentTransaction.SetCustomAnimations(Android.Resource.Animation.SlideInLeft, Android.Resource.Animation.SlideOutRight);
				fragmentTransaction.Replace(Resource.Id.frlRoot, newFragment);
				fragmentTransaction.CommitAllowingStateLoss();
			}
		}

		/// <summary>
		/// Changes only the mode of the existing fragment and refreshes it, without replacing it;
		/// MainFragment must already be set.
		/// </summary>
		private void ChangeMainFragmentType(Fragments.FragmentTypes fragmentType)
		{
			if (this.IsFinishing)
				return;
            
			MainFragment.CurrentFragmentType = fragmentType;
			MainFragment.RefreshDashboard();
		}


		/// <summary>
		/// Three items in the order Me, SyncData, LogOut. There is no CustomerOperations item; that
		/// view is opened from the event paths in this class and from the OnResumeFragments branch.
		/// </summary>
		private List<Adapters.LeftNavigationAdapterItem> LeftNavItems
		{
			get
			{
				if (leftNavItems == null)
				{
					leftNavItems = new List<Adapters.LeftNavigationAdapterItem>();
					leftNavItems.Add(
						new Adapters.LeftNavigationAdapterItem(
							Adapters.LeftNavigationAdapterDataType.Me
							, this.Resources.GetString(Resource.String.MainActivity_LeftMenuItemMe)
							, Resource.Drawable.left_drawer_my_operations));
					leftNavItems.Add(
						new Adapters.LeftNavigationAdapterItem(
							Adapters.LeftNavigationAdapterDataType.SyncData
							, this.Resources.GetString(Resource.String.MainActivity_LeftMenuItemSyncData)
							, Resource.Drawable.left_drawer_sync_data));
					leftNavItems.Add(
						new Adapters.LeftNavigationAdapterItem(
							Adapters.LeftNavigationAdapterDataType.LogOut
							, this.Resources.GetString(Resource.String.MainActivity_LeftMenuItemLogOut)
							, Resource.Drawable.left_drawer_log_out));
				}

				return leftNavItems;
			}
		}

		/// <summary>
		/// The refresh runs only when the selection changes, while the toolbar refresh and drawer
		/// close always run. SyncData and LogOut never become the stored selection, so repeated
		/// clicks on them still act.
		/// </summary>
		private void LeftNavItemClicked(Adapters.LeftNavigationAdapterDataType selectedDataType)
		{
			if (LeftNavigationSelectedItemDataType != selectedDataType)
				RefreshMainActivity (selectedDataType);

			RefreshToolbar();

			DrawerLayoutMain.CloseDrawers();
		}

		/// <summary>
		/// Stores the unfinished visit, if any, as the active one. The warning text is then
		/// formatted with the visit's customer signboard through With.
		/// </summary>
		private void RetrieveUnfinishedVisit()
		{
			Global.UserInfo.SetActiveVisit(new TSM.Visit().RetrieveUnfinishedVisit());

			if (Global.IsVisitOnGoing)
			{
				var message = this.Resources.GetString(Resource.String.MainActivity_UnfinishedVisitWarning);
				message = message.With(Global.Visit.SelectedCustomer.DsSignboard);

                ControlLibrary.ControlUtils.NotificationShow(this, message, Resource.Drawable.notification_alert);
			}
		}

		private void ShowActivityCustomerListIfNecessary()
		{
			// Only TSM-type activities open a customer list; other types and a missing activity
			// date do nothing.
			if (Global.OnGoingActivityDate != null && Global.OnGoingActivityDate.Activity.ActivityType.ActivityTypeEnum == TSM.ActivityTypes.TSM)
			{
				var tmpIntent = new Intent(this, typeof(TsmActivityCustomerListActivity));
				tmpIntent.PutExtra(TsmActivityCustomerListActivity.ActivityInputParam_IdActivity, Global.OnGoingActivityDate.IdActivity);
				tmpIntent.PutExtra(TsmActivityCustomerListActivity.ActivityInputParam_IdActivityType, (long)TSM.ActivityTypes.TSM);
				tmpIntent.PutExtra(TsmActivityCustomerListActivity.ActivityInputParam_IdActivityDate, Global.OnGoingActivityDate.IdActivityDate);
				this.StartActivity(tmpIntent);
			}
		}

		/// <summary>
		/// With exitDirectly true (from LogOut), the step back from customer operations is skipped
		/// and confirmation is asked at once. On confirmation, base back handling runs, both
		/// database connections close and the activity finishes.
		/// </summary>
		private void ExitApplication(bool exitDirectly)
		{
			if (!exitDirectly && MainFragment.CurrentFragmentType == Fragments.FragmentTypes.CustomerOperation)
				RefreshMainActivity(Adapters.LeftNavigationAdapterDataType.Me);
			else
			{
				ControlLibrary.ControlUtils.ConfirmShow(this, Resource.String.MainActivity_ExitConfirm, () =>
				{
					base.OnBackPressed();

                    SfaDb.CloseConnection();
                    PhotoDb.CloseConnection();

                    Finish();
                    
				});
			}
		}

		/// <summary>
		/// Me and CustomerOperations store the selection, switch the fragment mode and set the
		/// titles. SyncData opens SyncActivity and LogOut asks to exit; neither changes the stored
		/// selection. Any other value does nothing.
		/// </summary>
		private void RefreshMainActivity(Adapters.LeftNavigationAdapterDataType selectedDataType)
		{
			switch (selectedDataType)
			{
				case Adapters.LeftNavigationAdapterDataType.Me:
					LeftNavigationSelectedItemDataType = selectedDataType;
					ChangeMainFragmentType(Fragments.FragmentTypes.UserOperation);

                    if (UserSettings.LastEnteredBackupUserId != null)
                    {
                        SetTitle(UserSettings.LastEnteredUserBackupDescription);
                        SetSubtitle(UserSettings.LastEnteredUserDescription);
                    }
                    else
                    {
                        SetTitle(UserSettings.LastEnteredUserDescription);
                        SetSubtitle(string.Empty);
                    }
                    break;
				case Adapters.LeftNavigationAdapterDataType.CustomerOperations:
					LeftNavigationSelectedItemDataType = selectedDataType;
					ChangeMainFragmentType(Fragments.FragmentTypes.CustomerOperation);
					SetTitle(Resource.String.MainActivity_LeftMenuItemCustomerOperation);
					// The subtitle shows the current customer's signboard under the customer
					// operations title.
					SetSubtitle(Global.CurrentCustomerSignboard);

					break;
				case Adapters.LeftNavigationAdapterDataType.SyncData:
                        var tmpIntent = new Intent(this, typeof(Activities.SyncActivity));
                        this.StartActivity(tmpIntent);
					break;
				case Adapters.LeftNavigationAdapterDataType.LogOut:
					ExitApplication(true);
					break;
			}
		}
		#endregion
	}
}
