/*
 * Drives the screen where the user either pulls server data into the local SQLite databases or
 * pushes unsent local records and photos to the server. A checked radio button plus the sync
 * button, or the ForceDataSendOperation intent extra at startup, leads into StartTransfer.
 * StartTransfer checks preconditions, locks the controls, and calls RecieveDataAsync, or
 * SendDataAsync followed by UploadPhotos. Those steps catch their own exceptions and report them
 * as Error items in ProcessAdapter, so StartTransfer uses ProcessAdapter.IsAdapterHasError to
 * decide whether the run failed. Global.Parameters.TransferStatus is set here and read in
 * OnBackPressed to pick the activity result and whether to go back to login.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using APP;
using CUS;
using Microsoft.Data.Sqlite;
using ORD;
using PDA;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Library.Transfer;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using static Android.Graphics.Paint;
using static ZenviRo.Droid.Library.Transfer.DataManager;
using static ZenviRo.Droid.Library.Transfer.DataTransferService;
using ORM = ZenviRo.Droid.Library.ORM;

namespace ZenviRo.Droid.Activities
{
	/// <summary>
	/// Toplu veri alma ve gönderme ekranı
	/// </summary>
	[Activity(WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Label = "@string/SyncActivity_Title")]
	public partial class SyncActivity : BaseActivity
	{
		#region Datamembers

		/// <summary>
		/// View references are looked up once in SetControlsAndEvents; StartUp and every handler
		/// use them without null checks, so that lookup must run first.
		/// </summary>
		private FrameLayout frlSyncControls;
		private FrameLayout frlSyncButton;
		private ImageButton btnSync;
		private TextView txtSyncLabel;
		private ImageView imgSyncLogo;
		private RadioGroup rgSyncType;
		private RadioButton rdbGetData;
		private RadioButton rdbSendData;
		private TextView lblInfo;
		private RecyclerView rcvProgress;

		/// <summary>
		/// Intent extra key; a caller sets it to true to make the screen start a send as soon as it
		/// opens.
		/// </summary>
		public const string ForceDataSendOperation = "SyncActivity.ForceDataSend";
		/// <summary>
		/// Gone hides the whole button frame; LabelVisible and IconVisible keep the frame and show
		/// exactly one of the text label or the animated logo.
		/// </summary>
		private enum SyncButtonStates { Gone, LabelVisible, IconVisible }
		/// <summary>
		/// None is the result when neither radio button is checked, and StartTransfer ignores it.
		/// </summary>
		private enum TransferMode { None, TransferToBackEnd, TransferToMobileDevice }

		/// <summary>
		/// Transfer devam edip etmediği
		/// </summary>
		public bool IsTransferProcessing { get; set; }
		/// <summary>
		/// PDA'daki verinin sunucuya transferi sonuçları
		/// </summary>
		List<TransferToBackEndResult> LastSendResults { get; set; }

		/// <summary>
		/// Bu anyi mesajlari gösteren <see cref="RecyclerView"/>'a veri bağlayan Adapter
		/// </summary>
		public SyncDataProcessAdapter ProcessAdapter;

		/// <summary>
		/// Ekran açılırken veri gönderiminin zorunlu olarak başlatılıp başlatılmayacağı
		/// </summary>
		bool ForceSendData { get; set; }

		#endregion

		/// <summary>
		/// Order matters: the force flag is read before StartUp uses it, and views are bound before
		/// StartUp configures the list and may start a send.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			ForceSendData = this.Intent.GetBooleanExtra(ForceDataSendOperation, false);

			this.SetContentView(Resource.Layout.SyncActivity);

			SetControlsAndEvents();

			StartUp();
		}

		public override int? ToolbarIconResourceId => Resource.Drawable.Logout;

		/// <summary>
		/// While a transfer runs, every menu item, including Home, is refused with a toast so the
		/// user cannot leave or open the log mid-transfer.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (IsTransferProcessing)
			{
				ControlUtils.ShowToast(this, Resource.String.SyncActivity_ShowToast_IsTransferProcessing);
				return false;
			}

			// The log item opens SimpleFeedbackActivity and Home goes through OnBackPressed, so
			// the back rules below also apply to the toolbar arrow; the base call still runs
			// afterwards.
			if (item.ItemId == Resource.Id.miSyncLog)
				this.StartActivity(new Intent(this, typeof(SimpleFeedbackActivity)));
			else if (item.ItemId == Android.Resource.Id.Home)
				this.OnBackPressed();

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Back is refused while a transfer runs, because leaving would abandon the awaited
		/// transfer steps.
		/// </summary>
		public override void OnBackPressed()
		{
			if (IsTransferProcessing)
			{
				ControlUtils.ShowToast(this, Resource.String.SyncActivity_ValidationError_IsTransferProcessing);
				return;
			}

			// Started or CompletedWithError gives Canceled, any other status gives Ok. For
			// example, after a send where one result failed the status is CompletedWithError, so
			// the caller gets Canceled while back still works normally.
			this.SetResult(Global.Parameters.TransferStatus.In(new[] { TransferStatusses.Started, TransferStatusses.CompletedWithError }) ? Result.Canceled : Result.Ok);

			// Started means a first data load never completed, so instead of returning to the
			// previous screen the user is sent to login with nothing above it.
			if (Global.Parameters.TransferStatus == TransferStatusses.Started)
			{
				LogOutDirectly();
				return;
			}

			base.OnBackPressed();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			this.MenuInflater.Inflate(Resource.Menu.SyncActivity, menu);

			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// The checked option gets weight 1 and keeps its text while the other gets weight 6 with
		/// empty text. With nothing checked, which happens after ClearCheck, both get weight 1,
		/// both labels return and the button is hidden.
		/// </summary>
		private void RgSyncType_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
		{
			if (rdbGetData.Checked || rdbSendData.Checked)
				SetSyncButtonVisibility(SyncButtonStates.LabelVisible);
			else
				SetSyncButtonVisibility(SyncButtonStates.Gone);

			if (rdbGetData.Checked)
			{
				rdbGetData.SetLayoutParameters<LinearLayout.LayoutParams>(p => p.Weight = 1);
				rdbSendData.SetLayoutParameters<LinearLayout.LayoutParams>(p => p.Weight = 6);

				rdbGetData.Text = this.GetString(Resource.String.SyncActivity_Get);
				rdbSendData.Text = string.Empty;
			}
			else if (rdbSendData.Checked)
			{
				rdbGetData.SetLayoutParameters<LinearLayout.LayoutParams>(p => p.Weight = 6);
				rdbSendData.SetLayoutParameters<LinearLayout.LayoutParams>(p => p.Weight = 1);

				rdbSendData.Text = this.GetString(Resource.String.SyncActivity_Send);
				rdbGetData.Text = string.Empty;
			}
			else
			{
				rdbGetData.SetLayoutParameters<LinearLayout.LayoutParams>(p => p.Weight = 1);
				rdbSendData.SetLayoutParameters<LinearLayout.LayoutParams>(p => p.Weight = 1);

				rdbSendData.Text = this.GetString(Resource.String.SyncActivity_Send);
				rdbGetData.Text = this.GetString(Resource.String.SyncActivity_Get);
			}
		}

		/// <summary>
		/// Maps the checked radio id to a TransferMode; with nothing checked the mode stays None
		/// and StartTransfer returns at once.
		/// </summary>
		private async void BtnSync_Click(object sender, EventArgs e)
		{
			var transferMode = TransferMode.None;

			if (rgSyncType.CheckedRadioButtonId == rdbSendData.Id)
				transferMode = TransferMode.TransferToBackEnd;
			else if (rgSyncType.CheckedRadioButtonId == rdbGetData.Id)
				transferMode = TransferMode.TransferToMobileDevice;

			// The method is async void because it is an event handler; StartTransfer catches
			// failures of the transfer itself and reports them.
			await StartTransfer(transferMode);
		}

		/// <summary>
		/// Only rows of type Link react to taps; they reopen the last send results and show a
		/// notice when there are none.
		/// </summary>
		private void ProcessAdapter_ItemClicked(object sender, int e)
		{
			if (ProcessAdapter.GetData(e)?.ItemType == SyncDataItemType.Link)
				ShowLastSentResults(true);
		}

		private void SetControlsAndEvents()
		{
			frlSyncControls = this.FindViewById<FrameLayout>(Resource.Id.frlSyncControls);
			frlSyncButton = this.FindViewById<FrameLayout>(Resource.Id.frlSyncButton);
			txtSyncLabel = this.FindViewById<TextView>(Resource.Id.txtSyncLabel);
			imgSyncLogo = this.FindViewById<ImageView>(Resource.Id.imgSyncLogo);
			btnSync = this.FindViewById<ImageButton>(Resource.Id.btnSync);
			rgSyncType = this.FindViewById<RadioGroup>(Resource.Id.rgSyncType);
			rdbGetData = this.FindViewById<RadioButton>(Resource.Id.rdbGetData);
			rdbSendData = this.FindViewById<RadioButton>(Resource.Id.rdbSendData);
			lblInfo = this.FindViewById<TextView>(Resource.Id.lblInfo);
			rcvProgress = this.FindViewById<RecyclerView>(Resource.Id.rcvProgress);

			btnSync.Click += BtnSync_Click;
			rgSyncType.CheckedChange += RgSyncType_CheckedChange;
		}

		/// <summary>
		/// ProcessAdapter is created here, so nothing may add adapter items before StartUp runs.
		/// </summary>
		private void StartUp()
		{
			var layoutManager = new LinearLayoutManager(this);
			rcvProgress.SetLayoutManager(layoutManager);
			rcvProgress.AddItemDecoration(new RecyclerViewSpacesItemDecoration(this.Resources.GetDimensionPixelSize(Resource.Dimension.RecyclerView_ItemDecorationSpace_LargeItem), false, 1));
			ProcessAdapter = new SyncDataProcessAdapter(this);
			ProcessAdapter.ItemClicked += ProcessAdapter_ItemClicked;
			// Scrolling to position 0 on each insert keeps the top row on screen;
			// ChangeLastInsertedAdapterItem also edits the first item, so new rows are treated as
			// appearing at the top.
			ProcessAdapter.ItemInserted += (sender, e) => layoutManager.ScrollToPosition(0);
			rcvProgress.SetAdapter(ProcessAdapter);

			SetSyncButtonVisibility(SyncButtonStates.Gone);

			// A forced send checks the Send radio button, which shows the button label through
			// CheckedChange, then calls the click handler directly; the same precondition checks
			// as a manual tap still apply.
			if (ForceSendData)
			{
				ControlUtils.NotificationShow(this, Resource.String.GlobalMessage_ForceDataSendWarning);
				rgSyncType.Check(Resource.Id.rdbSendData);
				BtnSync_Click(btnSync, null);
			}
		}

		/// <summary>
		/// Veri alma ve veri gönderme işlemlerini başlatır
		/// </summary>
		private async Task StartTransfer(TransferMode transferMode)
		{
			// Also blocks a second start while one is running, for example from a repeated call
			// before the controls are disabled.
			if (transferMode == TransferMode.None || IsTransferProcessing)
				return;

			if (Global.IsVisitOnGoing)
			{
				ControlUtils.NotificationShow(this, Resource.String.SyncActivity_ValidationError_IsVisitOnGoing);
				return;
			}

			// Receiving is allowed only when no unsent data exists, and sending only when some
			// does. With unsent data a receive is refused, with a separate message when postponed
			// orders exist; without it a send is refused and a receive goes ahead.
			if (IsDatabaseContainsUnsentData())
			{
				if (transferMode == TransferMode.TransferToMobileDevice)
				{
					if (Order.RetrievePostponed().Any())
						ControlUtils.NotificationShow(this, this.Resources.GetString(Resource.String.SyncActivity_ValidationError_CannotReceiveDataWhenIsDatabaseContainsUnsentData_PostponedOrderExist));
					else
						ControlUtils.NotificationShow(this, Resource.String.SyncActivity_ValidationError_CannotReceiveDataWhenIsDatabaseContainsUnsentData);

					return;
				}
			}
			else if (transferMode == TransferMode.TransferToBackEnd)
			{
				ControlUtils.NotificationShow(this, Resource.String.SyncActivity_ValidationError_CannotSendDataWhenIsDatabaseContainsUnsentData);
				return;
			}

			// The adapter must be emptied here because success is later judged by
			// ProcessAdapter.IsAdapterHasError; old error rows would otherwise fail a new run.
			ProcessAdapter.ClearAdapterItems();
			IsTransferProcessing = true;

			btnSync.Enabled = false;
			rdbSendData.Enabled = false;
			rdbGetData.Enabled = false;

			// The sync logo spins for the whole run and is stopped in the finally block.
			var btnBackAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.btnBackAnimation);
			imgSyncLogo.StartAnimation(btnBackAnimation);

			SetSyncButtonVisibility(SyncButtonStates.IconVisible);

			try
			{
				// Send path: records first, then photos, then marking sent data and showing
				// results. If any result asks for user data deletion, SendDataAsync has already
				// cleared the databases, so the photo and update steps are skipped.
				if (transferMode == TransferMode.TransferToBackEnd)
				{
					//PDA DB'sindeki veriyi sunucudaki db'ye atmaya başla
					LastSendResults = await SendDataAsync();

					//Sunucuya atılan verinin PDA'daki tüm ORDER'ları siliniyor mu?
					if (!LastSendResults.Any(r => r.IsDeleteUserDataNow))
					{
						//SEND EDİLEN PHOTO'LARI DA SIRAYLA DB'YE YÜKLEYELİM
						await UploadPhotos();

						// Runs after UploadPhotos, which marks each uploaded photo itself through
						// UpdateSentData; this call applies the record results.
						UpdateSentData(LastSendResults);

						ShowLastSentResults();

						//hata varsa toplu tüm send işlemini durdur
						if (ProcessAdapter.IsAdapterHasError())
							throw new Exception(this.GetString(Resource.String.DataMessage_ErrorWhenSendData));
					}

					// Old photo files are pruned only when no exception was thrown above.
					DeleteAllFiles();
				}
				else if (transferMode == TransferMode.TransferToMobileDevice)
				{
					//Sunucudaki db'deki veriyi almaya başla
					await RecieveDataAsync();

					//hata varsa resultı gösterelim
					if (ProcessAdapter.IsAdapterHasError())
						throw new Exception(this.GetString(Resource.String.DataMessage_ErrorWhenRequestData));
				}
			}
			catch (Exception ex)
			{
				// A failed send is recorded as CompletedWithError, so OnBackPressed returns
				// Canceled for it.
				if (transferMode == TransferMode.TransferToBackEnd)
					Global.Parameters.TransferStatus = TransferStatusses.CompletedWithError;
				else if (transferMode == TransferMode.TransferToMobileDevice)
				{
					// A failed receive on a device without text data leaves the status at Started,
					// which makes OnBackPressed send the user to login.
					if (!ORM.DatabaseManager.DoesTextDataExist())
						Global.Parameters.TransferStatus = TransferStatusses.Started;
				}

				// The error goes into the list and also into a modal notification.
				AddAdapterItem(ex.GetDetailedMessage(), SyncDataItemType.Error);
				ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.GlobalError);
			}
			finally
			{
				// Re-enables the toolbar that RecieveDataAsync disables, whichever path ran or
				// failed.
				this.MainToolbar.Enabled = true;
				btnSync.Enabled = true;
				rdbSendData.Enabled = true;
				rdbGetData.Enabled = true;

				SetSyncButtonVisibility(SyncButtonStates.LabelVisible);

				imgSyncLogo.ClearAnimation();

				// ClearCheck raises RgSyncType_CheckedChange with nothing checked, which restores
				// both radio labels and sets the sync button to Gone.
				rgSyncType.ClearCheck();

				// Cleared last, so back and the menu stay blocked until the controls are restored.
				IsTransferProcessing = false;

				// Other screens are notified of new data only after a receive that left no error
				// rows.
				if (transferMode == TransferMode.TransferToMobileDevice && !ProcessAdapter.IsAdapterHasError())
					GlobalEvents.OnDataTransferFromBackEnd();
			}
		}

		/// <summary>
		/// Sunucudan verileri alıp okuyup, yerel tablolara ekleme yapan servis
		/// </summary>
		private async Task RecieveDataAsync()
		{
			// Failures are reported as adapter rows rather than rethrown; StartTransfer finds them
			// through ProcessAdapter.IsAdapterHasError.
			try
			{
				AddSeparatorItem();
				AddAdapterItem(this.GetString(Resource.String.SyncActivity_StartGettingData));
				this.MainToolbar.Enabled = false;

				// Marks a first load as in progress: the status becomes Started unless it is Sent
				// or Failed, or local text data already exists.
				if (!Global.Parameters.TransferStatus.In(new[] { TransferStatusses.Sent, TransferStatusses.Failed }) && !ORM.DatabaseManager.DoesTextDataExist())
					Global.Parameters.TransferStatus = TransferStatusses.Started;

				AddAdapterItem(this.GetString(Resource.String.SyncActivity_RequestingData));

				var transferMobileDeviceResult = await TransferToMobileDevice();

				// An empty ErrorMessage means the download succeeded; only then is local data
				// wiped and replaced.
				if (string.IsNullOrWhiteSpace(transferMobileDeviceResult.ErrorMessage))
				{
					AppCache.ClearAllCachedObjects();
					ApplicationSettings.ResetFilters();
					// Table deletion runs on a worker thread so the UI thread is not blocked, and
					// is awaited so processing starts on emptied tables.
					await Task.Run(() => ORM.DatabaseManager.ExecuteSfaDbDeleteTableScripts(false));
					var dataProcessor = new DataProcessor(transferMobileDeviceResult.ResponseData);
					// Still processed when the server data is not fresh, but a row shows when that
					// data was prepared.
					if (!transferMobileDeviceResult.IsFreshData)
						AddAdapterItem(this.GetString(Resource.String.DataMessage_OldData).With(transferMobileDeviceResult.DataPreparationDateDescription));

					dataProcessor.DataProcessStarted += (sender, e) => AddAdapterItem(GetString(Resource.String.SyncActivity_StartProcessingData));
					// Processing errors arrive as events and become Error rows, which the checks
					// that follow depend on.
					dataProcessor.DataProcessingError += (sender, e) => AddAdapterItem(GetString(Resource.String.TransferMessage_DataProcessError).With(e), SyncDataItemType.Error);
					await dataProcessor.ProcessDataAsync();

					// Each later stage runs only if no error row exists yet, so a failed data load
					// does not go on to photos or caching.
					if (!ProcessAdapter.IsAdapterHasError())
						await DownloadMissingPhotos();

					if (!ProcessAdapter.IsAdapterHasError())
					{
						AddAdapterItem(this.GetString(Resource.String.SyncActivity_RetrieveRelatedData));

						await AppCache.ProActiveCache();

						await Task.Run(() => Global.FillUserInfo(UserSettings.LastEnteredUserId));

						Global.OnGoingActivityDate = null;

						AddAdapterItem(this.GetString(Resource.String.SyncActivity_DataGettingCompleted));

						// Completed is set only after caches and user info are rebuilt, so a
						// failure in those steps leaves the earlier status.
						Global.Parameters.TransferStatus = TransferStatusses.Completed;

						// The server time and the device's monotonic ElapsedRealtime are stored
						// together, so both refer to the same moment.
						string serverTime = await DataTransferService.GetServerTime();
						Global.Parameters.DsLastSyncServerTime = serverTime;
						Global.Parameters.MtServerElapsedRealtime = Android.OS.SystemClock.ElapsedRealtime();
					}
				}
				else
				{
					// A server demand to delete user data wipes both databases at once;
					// connections are closed and the user is sent to login only when the
					// notification is dismissed.
					if (transferMobileDeviceResult.IsDeleteUserDataNow)
					{
						ClearDataBase();

						ControlUtils.NotificationShow(this, Resource.String.SyncActivity_ValidationError_DifferentUserId, Resource.String.GlobalError, new Action(() =>
						{
							ORM.DbUtils.SfaDb.CloseConnection();
							ORM.DbUtils.PhotoDb.CloseConnection();

							this.LogOutDirectly();
						}));
					}
					else if (transferMobileDeviceResult.IsVersionUpgradeNeeded)
					{
						// A version upgrade opens VersionUpgradeActivity after the notice; local
						// data is kept.
						ControlUtils.NotificationShow(this, Resource.String.SyncActivity_ValidationError_VersionUpgradeNeeded, Resource.String.GlobalMessage_Information, new Action(() => this.StartActivity(new Intent(this, typeof(VersionUpgradeActivity)))));
					}

					// The server error message is added for every failed download, including the
					// two special cases above.
					AddAdapterItem(transferMobileDeviceResult.ErrorMessage, SyncDataItemType.Error);
				}

				transferMobileDeviceResult = null;
			}
			catch (WebException wex)
			{
				AddAdapterItem(this.GetString(Resource.String.TransferMessage_ErrorWhenTransferToMobileDevice).With(wex.GetDetailedMessage()), SyncDataItemType.Error);
			}
			catch (Exception ex)
			{
				AddAdapterItem(this.GetString(Resource.String.SyncActivity_GetDataError).With(ex.GetDetailedMessage()), SyncDataItemType.Error);
			}
		}

		/// <summary>
		/// Sahadaki verileri sunucuya atan servis
		/// </summary>
		async Task<List<TransferToBackEndResult>> SendDataAsync()
		{
			// Starts empty, so when an exception is caught below the caller gets an empty list
			// rather than null.
			List<TransferToBackEndResult> lastSendResults = new List<TransferToBackEndResult>();

			try
			{
				AddAdapterItem(this.GetString(Resource.String.SyncActivity_StartSendingData));

				lastSendResults = await DataTransferService.TransferToBackEnd();

				//Servera atış işlemi hatasız bitiyor mu?
				if (!lastSendResults.Any(r => !r.IsSuccess))
				{
					Global.Parameters.TransferStatus = TransferStatusses.Sent;
					// A Link row lets the user reopen the results dialog later by tapping it.
					AddAdapterItem(this.GetString(Resource.String.DataMessage_ShowLastSentResults), SyncDataItemType.Link);

					string serverTime = await DataTransferService.GetServerTime();
					Global.Parameters.DsLastSyncServerTime = serverTime;
					Global.Parameters.MtServerElapsedRealtime = Android.OS.SystemClock.ElapsedRealtime();
				}
				else
				{
					// Any result asking for user data deletion wipes local data before the status
					// is set, and logs out when the notice is dismissed.
					if (lastSendResults.Any(r => r.IsDeleteUserDataNow))
					{
						ClearDataBase();

						ControlUtils.NotificationShow(this, Resource.String.SyncActivity_ValidationError_DifferentUserId, Resource.String.GlobalError, new Action(() =>
						{
							ORM.DbUtils.SfaDb.CloseConnection();
							ORM.DbUtils.PhotoDb.CloseConnection();

							this.LogOutDirectly();
						}));
					}

					Global.Parameters.TransferStatus = TransferStatusses.CompletedWithError;
					AddAdapterItem(this.GetString(Resource.String.DataMessage_ErrorWhenSendData), SyncDataItemType.Error);
				}

				// The customer cache is rebuilt after both success and failure, because sending
				// may change the local customer rows.
				AppCache.CachedCustomers.Clear();

				Customer.LoadCache();
			}
			catch (WebException wex)
			{
				AddAdapterItem(this.GetString(Resource.String.TransferMessage_ErrorWhenTransferToMobileDevice).With(wex.GetDetailedMessage()), SyncDataItemType.Error);
			}
			catch (Exception ex)
			{
				AddAdapterItem(this.GetString(Resource.String.SyncActivity_GetDataError).With(ex.GetDetailedMessage()), SyncDataItemType.Error);
			}

			return lastSendResults;
		}

		/// <summary>
		/// Data database'indeki tabloların verilerini siler
		/// </summary>
		bool ClearDataBase()
		{
			// Photo files go first, while the databases that point to them are still being reset.
			DeletePhotos();

			AppCache.ClearAllCachedObjects();
			ApplicationSettings.ResetFilters();

			ORM.DatabaseManager.DatabaseCreateResult DbsfaClearResult = ORM.DatabaseManager.CreateDatabase(ORM.DbUtils.SfaDb, ORM.DatabaseManager.DatabaseCreationType.Clear);
			ORM.DatabaseManager.DatabaseCreateResult DbPhotoClearResult = ORM.DatabaseManager.CreateDatabase(ORM.DbUtils.PhotoDb, ORM.DatabaseManager.DatabaseCreationType.Clear);

			UserSettings.LastEnteredUserId = null;
			UserSettings.LastEnteredBackupUserId = null;
			UserSettings.LastEnteredUsername = null;
			UserSettings.LastEnteredUserDescription = null;
			UserSettings.LastEnteredUserBackupDescription = null;
			UserSettings.LastEnteredUserCulture = null;
			UserSettings.GcmLastRegisteredToken = string.Empty;
			UserSettings.GcmLastRegisteredVersion = string.Empty;

			return DbsfaClearResult == ORM.DatabaseManager.DatabaseCreateResult.ScriptsExecuted || DbPhotoClearResult == ORM.DatabaseManager.DatabaseCreateResult.ScriptsExecuted;
		}

		/// <summary>
		/// With no stored results a notice appears only when asked for, as on a Link tap; an
		/// automatic call after sending stays silent.
		/// </summary>
		void ShowLastSentResults(bool showInformationIfNoResult = false)
		{
			if (LastSendResults.IsNullOrEmpty())
			{
				if (showInformationIfNoResult)
					ControlUtils.NotificationShow(this, Resource.String.SyncActivity_LastTransferDataNotFound);
			}
			else
			{
				new SyncResultDialog(LastSendResults).Show(this.SupportFragmentManager, "syncResultDialog");
			}
		}

		void AddSeparatorItem() => AddAdapterItem(string.Empty, SyncDataItemType.Separator);
		void AddAdapterItem(string message) => AddAdapterItem(message, SyncDataItemType.Normal);
		/// <summary>
		/// Every added row also updates the info label in upper case, so the label always shows the
		/// latest step.
		/// </summary>
		void AddAdapterItem(string message, SyncDataItemType itemType) { AddLabelItem(message); ProcessAdapter.AddItem(message, itemType); }
		void AddLabelItem(string message) => lblInfo.Text = message.ToUpper();
		void ChangeLastInsertedAdapterItem(string message) => ChangeLastInsertedAdapterItem(message, SyncDataItemType.Normal);
		/// <summary>
		/// Replaces the newest row instead of adding one, so a photo counter such as 3/10 updates
		/// in place; unlike AddLabelItem it does not upper-case the label.
		/// </summary>
		void ChangeLastInsertedAdapterItem(string message, SyncDataItemType itemType)
		{
			lblInfo.Text = message;
			ProcessAdapter.ChangeFirstItem(message, itemType);
		}

		private void SetSyncButtonVisibility(SyncButtonStates syncButtonState)
		{
			frlSyncButton.Visibility = syncButtonState == SyncButtonStates.Gone ? ViewStates.Gone : ViewStates.Visible;
			txtSyncLabel.Visibility = syncButtonState == SyncButtonStates.LabelVisible ? ViewStates.Visible : ViewStates.Gone;
			imgSyncLogo.Visibility = syncButtonState == SyncButtonStates.IconVisible ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// Sunucudaki ama cihaza download edilmemiş fotoğrafları gelen dosya transfer talebine göre toplu olarak download eder.
		/// </summary>
		async Task DownloadMissingPhotos()
		{
			var photoFileTransfers = new List<TransferPhotoToMobileDeviceRequest>();

			try
			{
				#region query
				var queryNotExistedPhotos = new StringBuilder();
				// UNION joins three sources, each tagged with its photo type constant, and drops
				// duplicate (type, key) pairs; the same key in two tables stays as two rows.
				queryNotExistedPhotos.AppendLine($" SELECT {(int)TransferPhotoTypes.Task} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM TSM_TASK_PHOTO WHERE VALID = 1 ");
				queryNotExistedPhotos.AppendLine(" UNION ");
				queryNotExistedPhotos.AppendLine($" SELECT {(int)TransferPhotoTypes.TaskCustomer} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM TSM_TASK_CUSTOMER_PHOTO WHERE VALID = 1 ");
				queryNotExistedPhotos.AppendLine(" UNION ");
				queryNotExistedPhotos.AppendLine($" SELECT {(int)TransferPhotoTypes.AEPPlanogram} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM SUR_AEP_PLANOGRAM_DETAIL ");
				#endregion

				TransferPhotoTypes photoType = default(TransferPhotoTypes);
				string photoUniqueKey = string.Empty;
				using (SqliteCommand command = ORM.DbUtils.SfaDb.GetSqlStringCommand(queryNotExistedPhotos.ToString()))
				using (IDataReader dataReader = ORM.DbUtils.SfaDb.ExecuteReader(command))
				{
					while (dataReader.Read())
					{
						photoType = dataReader.GetValue<int>("ID_PHOTO_TYPE").ObjectToEnum<TransferPhotoTypes>();
						photoUniqueKey = dataReader.GetValue("DS_UNIQUE_KEY");

						// Only photos with no file at the path from Utils.GetPhotoFilePath are
						// queued, so files already on the device are not downloaded again.
						if (!System.IO.File.Exists(Utils.GetPhotoFilePath(photoType, photoUniqueKey)))
						{
							photoFileTransfers.Add(new TransferPhotoToMobileDeviceRequest
							{
								UniqueKey = photoUniqueKey,
								PhotoType = photoType
							});
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A failed query adds an error and stops here, so no download starts.
				AddAdapterItem(this.Resources.GetString(Resource.String.DataMessage_ErrorWhenBulkRetrieveMissingPhotoInformation).With(ex.GetDetailedMessage()), SyncDataItemType.Error);
				return;
			}

			if (photoFileTransfers.Any())
			{
				try
				{
					var totalCount = photoFileTransfers.Count;
					AddAdapterItem(GetString(Resource.String.SyncActivity_StartMissingPhotoTransfer).With(totalCount));

					var currentOrder = 0;
					// Downloads are sequential; the first failure jumps to the catch below and the
					// remaining photos are skipped.
					foreach (TransferPhotoToMobileDeviceRequest p in photoFileTransfers)
					{
						currentOrder++;

						await TransferPhotoToMobileDevice(p.UniqueKey, p.PhotoType);
						// Replaces the start row with a running count, e.g. 4 of 12 after the
						// fourth download.
						ChangeLastInsertedAdapterItem(this.GetString(Resource.String.SyncActivity_TransferedPhotoStatusMessage).With(currentOrder, totalCount));
					}

					AddAdapterItem(this.Resources.GetString(Resource.String.SyncActivity_MissingPhotosDownloadCompleted));
				}
				catch (Exception ex)
				{
					AddAdapterItem(this.GetString(Resource.String.SyncActivity_GetSyncFilesError).With(ex.GetDetailedMessage()), SyncDataItemType.Error);
				}
			}
		}

		/// <summary>
		/// PDA daki tüm fotoğrafları gelen dosya transfer talebine göre toplu olarak upload eder.
		/// </summary>
		async Task UploadPhotos()
		{
			var photoFileTransfers = new List<TransferPhotoToBackEndRequest>();

			try
			{
				#region sql
				// Six tagged sources; the last two also require VALID = 1.
				string photoQuery =
					"         SELECT " + ((int)TransferPhotoTypes.Photo) + " ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM MEM_AUDIT_PHOTO WHERE VR_FL_SENT = 0 " +
					"          UNION " +
					"         SELECT " + ((int)TransferPhotoTypes.ActivityDetail) + " ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM PDA_PHOTO_ACTIVITY_DETAIL WHERE VR_FL_SENT = 0 " +
					"          UNION " +
					"         SELECT " + ((int)TransferPhotoTypes.Task) + " ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM TSM_TASK_PHOTO WHERE VR_FL_SENT = 0 " +
					"          UNION " +
					"         SELECT " + ((int)TransferPhotoTypes.TaskCustomer) + " ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM TSM_TASK_CUSTOMER_PHOTO WHERE VR_FL_SENT = 0 " +
					"          UNION " +
					"         SELECT " + ((int)TransferPhotoTypes.SurveyResultDetail) + " ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM SUR_RESULT_DETAIL_PHOTO WHERE VR_FL_SENT = 0 AND VALID = 1 " +
					"          UNION " +
					"         SELECT " + ((int)TransferPhotoTypes.AEP) + " ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM SUR_RESULT_AEP_PLANOGRAM_DETAIL_PHOTO WHERE VR_FL_SENT = 0 AND VALID = 1 ";
				#endregion

				var notFoundPhotoExist = false;
				TransferPhotoTypes photoType = default(TransferPhotoTypes);
				string photoUniqueKey = string.Empty;
				using (SqliteCommand command = ORM.DbUtils.SfaDb.GetSqlStringCommand(photoQuery))
					using (IDataReader dataReader = ORM.DbUtils.SfaDb.ExecuteReader(command))
					{
						while (dataReader.Read())
						{
							photoType = dataReader.GetValue<int>("ID_PHOTO_TYPE").ObjectToEnum<TransferPhotoTypes>();
							photoUniqueKey = dataReader.GetValue("DS_UNIQUE_KEY");

							try
							{
								byte[] photo = File.ReadAllBytes(Utils.GetPhotoFilePath(photoType, photoUniqueKey));
								photoFileTransfers.Add(new TransferPhotoToBackEndRequest { PhotoType = photoType, UniqueKey = photoUniqueKey, Photo = photo, ApplicationType = ApplicationType.TFS });
							}
							catch (FileNotFoundException)
							{
								UpdateNotFoundPhotos(new TransferPhotoToBackEndRequest { PhotoType = photoType, UniqueKey = photoUniqueKey, ApplicationType = ApplicationType.TFS });
								notFoundPhotoExist = true;
								continue;
							}
						}
					}

				try
				{
					var totalCount = photoFileTransfers.Count;
					AddAdapterItem(this.GetString(Resource.String.SyncActivity_StartPhotoTransfer).With(totalCount));

					var currentOrder = 0;
					foreach (TransferPhotoToBackEndRequest p in photoFileTransfers)
					{
						currentOrder++;

						// Any unsuccessful upload throws, which stops the rest; photos already
						// uploaded stay marked.
						TransferToBackEndResult tbeResult = await TransferPhotoToBackEnd(p);

						if (tbeResult.IsSuccess)
						{
							// The result gets the photo's key before UpdateSentData so that
							// exactly this row is marked.
							tbeResult.UniqueKey = p.UniqueKey;
							var updateResults = new List<TransferToBackEndResult> { tbeResult };
							UpdateSentData(updateResults);

							ChangeLastInsertedAdapterItem(this.GetString(Resource.String.SyncActivity_PhotoTransferedSuccessfullyByOrder).With(currentOrder, totalCount));
						}
						else
						{
							throw new Exception(tbeResult.ErrorMessage);
						}
					}

					// Missing files produce an error row even when every upload succeeded, which
					// makes StartTransfer fail the send. With no photos and none missing, only the
					// start row with count 0 appears.
					if (notFoundPhotoExist)
						AddAdapterItem(this.GetString(Resource.String.DataMessage_ErrorWhenBulkRetrievePhotoInformation).With(this.GetString(Resource.String.SyncActivity_SomePhotosNotFoundErrorMessage)), SyncDataItemType.Error);
					else if (photoFileTransfers.Any())
						AddAdapterItem(this.Resources.GetString(Resource.String.DataMessage_PhotoTransferCompleted));
				}
				catch (Exception ex)
				{
					AddAdapterItem(this.GetString(Resource.String.SyncActivity_SendSyncFilesError).With(ex.GetDetailedMessage()), SyncDataItemType.Error);
				}
			}
			catch (Exception ex)
			{
				AddAdapterItem(this.GetString(Resource.String.DataMessage_ErrorWhenBulkRetrievePhotoInformation).With(ex.GetDetailedMessage()), SyncDataItemType.Error);
			}
		}

		/// <summary>
		/// Gönderilmemiş fotoğrafları okuyup gönderim taleplerini hazırlar.
		/// </summary>
		List<TransferPhotoToBackEndRequest> GetPhotos()
		{
			var photos = new List<TransferPhotoToBackEndRequest>();

			var photoQuery = new StringBuilder();
			photoQuery.AppendLine($"         SELECT {(int)TransferPhotoTypes.Photo} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM MEM_AUDIT_PHOTO WHERE VR_FL_SENT = 0 ");
			photoQuery.AppendLine("          UNION ");
			photoQuery.AppendLine($"         SELECT {(int)TransferPhotoTypes.ActivityDetail} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM PDA_PHOTO_ACTIVITY_DETAIL WHERE VR_FL_SENT = 0 ");
			photoQuery.AppendLine("          UNION ");
			photoQuery.AppendLine($"         SELECT {(int)TransferPhotoTypes.Task} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM TSM_TASK_PHOTO WHERE VR_FL_SENT = 0 ");
			photoQuery.AppendLine("          UNION ");
			photoQuery.AppendLine($"         SELECT {(int)TransferPhotoTypes.TaskCustomer} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM TSM_TASK_CUSTOMER_PHOTO WHERE VR_FL_SENT = 0 ");
			photoQuery.AppendLine("          UNION ");
			photoQuery.AppendLine($"         SELECT {(int)TransferPhotoTypes.SurveyResultDetail} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM SUR_RESULT_DETAIL_PHOTO WHERE VR_FL_SENT = 0 AND VALID = 1 ");
			photoQuery.AppendLine("          UNION ");
			photoQuery.AppendLine($"         SELECT {(int)TransferPhotoTypes.AEP} ID_PHOTO_TYPE, DS_UNIQUE_KEY FROM SUR_RESULT_AEP_PLANOGRAM_DETAIL_PHOTO WHERE VR_FL_SENT = 0 AND VALID = 1 ");

			TransferPhotoTypes photoType = default(TransferPhotoTypes);
			string photoUniqueKey = string.Empty;

			try
			{
				using (SqliteCommand command = ORM.DbUtils.SfaDb.GetSqlStringCommand(photoQuery.ToString()))
				using (IDataReader dataReader = ORM.DbUtils.SfaDb.ExecuteReader(command))
				{
					while (dataReader.Read())
					{
						photoType = dataReader.GetValue<int>("ID_PHOTO_TYPE").ObjectToEnum<TransferPhotoTypes>();
						photoUniqueKey = dataReader.GetValue("DS_UNIQUE_KEY");

						try
						{
							byte[] photo = File.ReadAllBytes(Utils.GetPhotoFilePath(photoType, photoUniqueKey));
							photos.Add(new TransferPhotoToBackEndRequest { PhotoType = photoType, UniqueKey = photoUniqueKey, Photo = photo });
						}
						catch (FileNotFoundException)
						{
							UpdateNotFoundPhotos(new TransferPhotoToBackEndRequest { PhotoType = photoType, UniqueKey = photoUniqueKey });
						}
					}
				}
			}
			catch (Exception ex)
			{
				AddAdapterItem(this.GetString(Resource.String.DataMessage_ErrorWhenBulkRetrievePhotoInformation).With(ex.GetDetailedMessage()), SyncDataItemType.Error);
				return null;
			}

			return photos;
		}

		/// <summary>
		/// Gönderilemeyen fotoğrafları işaretlenir.
		/// </summary>
		public static void UpdateNotFoundPhotos(TransferPhotoToBackEndRequest item)
		{
			if (item.PhotoType == TransferPhotoTypes.Photo)
				DataManager.MarkAsSent("MEM_AUDIT_PHOTO", item.UniqueKey, false);
			else if (item.PhotoType == TransferPhotoTypes.AEP)
				DataManager.MarkAsSent("SUR_RESULT_AEP_PLANOGRAM_DETAIL_PHOTO", item.UniqueKey, false);
			else if (item.PhotoType == TransferPhotoTypes.ActivityDetail)
				DataManager.MarkAsSent("PDA_PHOTO_ACTIVITY_DETAIL", item.UniqueKey, false);
			else if (item.PhotoType == TransferPhotoTypes.Task)
				DataManager.MarkAsSent("TSM_TASK_PHOTO", item.UniqueKey, false);
			else if (item.PhotoType == TransferPhotoTypes.TaskCustomer)
				DataManager.MarkAsSent("TSM_TASK_CUSTOMER_PHOTO", item.UniqueKey, false);
			else if (item.PhotoType == TransferPhotoTypes.SurveyResultDetail)
				DataManager.MarkAsSent("SUR_RESULT_DETAIL_PHOTO", item.UniqueKey, false);
		}

		/// <summary>
		/// Deletes every file in the photos folder, whatever its age; only ClearDataBase calls it.
		/// </summary>
		void DeletePhotos()
		{
			foreach (string item in System.IO.Directory.GetFiles(FileUtils.PhotosFolderFullPath, "*"))
				File.Delete(item);
		}

		/// <summary>
		/// Without a storage period nothing is deleted. With a period of 7, a file last accessed 8
		/// days ago is removed and one accessed 6 days ago is kept.
		/// </summary>
		void DeleteAllFiles()
		{
			if (!Global.User.MtPhotoStoragePeriod.HasValue) return;

			foreach (string filePath in System.IO.Directory.GetFiles(FileUtils.PhotosFolderFullPath))
			{
				var fi = new FileInfo(filePath);
				if (fi.LastAccessTime < DateTime.Now.AddDays(-Global.User.MtPhotoStoragePeriod.Value))
				{
					fi.Delete();
				}
			}
		}

		/// <summary>
		/// Tekrar login ekranına yönlendirilir.
		/// </summary>
		void LogOutDirectly()
		{
			// ClearTop removes activities above an existing LoginActivity, and Finish closes this
			// screen so back cannot return to it.
			var intent = new Intent(this, typeof(LoginActivity));
			intent.SetFlags(ActivityFlags.ClearTop);
			this.StartActivity(intent);
			this.Finish();
		}

	}
}
