/*
 * Shows a description with a tappable phone number that opens the dialer, and a button that asks
 * for a note in a dialog and then uploads "data.zip" with that note through DataTransferService.
 * During the upload, the progress bar and the button swap visibility, and both are restored
 * however the upload ends. SetControlsAndEvents must run before StartUp, because StartUp uses the
 * views it finds.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Activities
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.StateHidden
        , ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize
        , Label = "@string/SimpleFeedbackActivity_Title")]
    public class SimpleFeedbackActivity : BaseActivity
    {
        #region local properties
        private TextView txtDescription { get; set; }

        private Button btnSendDataFile { get; set; }

        ProgressBar prgLoadingBar { get; set; }

        public override int? ToolbarIconResourceId
        {
            get { return Resource.Drawable.toolbar_icon_simple_feedback; }
        }
        #endregion

        #region local methods
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.SimpleFeedbackActivity);

            SetControlsAndEvents();

            StartUp();
        }

        private void SetControlsAndEvents()
        {
            txtDescription = FindViewById<TextView>(Resource.Id.txtDescription);
            btnSendDataFile = FindViewById<Button>(Resource.Id.btnSendDataFile);
            prgLoadingBar = FindViewById<ProgressBar>(Resource.Id.prgLoadingBar);

            btnSendDataFile.Click += BtnSendDataFile_Click;
        }

        private void StartUp()
        {
            // Hidden until an upload starts.
            prgLoadingBar.Visibility = Android.Views.ViewStates.Invisible;

            // Makes the phone string inside txtDescription clickable. ActionDial opens the dialer
            // with the number filled in but does not place the call.
            ControlLibrary.ControlUtils.SetClickableText(txtDescription
                , this.Resources.GetString(Resource.String.SimpleFeedbackActivity_Phone)
                , this.Resources.GetString(Resource.String.SimpleFeedbackActivity_PhoneToDial)
                , (view) =>
                {
                    Android.Net.Uri number = Android.Net.Uri.Parse("tel:" + this.Resources.GetString(Resource.String.SimpleFeedbackActivity_PhoneToDial));
                    Intent callIntent = new Intent(Intent.ActionDial, number);
                    StartActivity(callIntent);
                }
                , true);

            // Then sets the phone and email strings in bold within the same text.
            ControlLibrary.ControlUtils.SetWeigtedText(txtDescription
                , this.Resources.GetString(Resource.String.SimpleFeedbackActivity_Phone)
                , this.Resources.GetString(Resource.String.SimpleFeedbackActivity_Email)
                , Android.Graphics.TypefaceStyle.Bold
                , false);
        }

        private void BtnSendDataFile_Click(object sender, System.EventArgs e)
        {
            var inputTextDialog = new InputTextDialog(this.Resources.GetString(Resource.String.SimpleFeedbackActivity_ClickConfirm_Title)
                , this.Resources.GetString(Resource.String.SimpleFeedbackActivity_ClickConfirm_Message)
                , this.Resources.GetString(Resource.String.SimpleFeedbackActivity_ClickConfirm_Yes));

            // The button is hidden for the whole upload, so a second upload cannot start while one
            // runs. A success toast appears only when UploadDataFile returns true; a false result
            // shows nothing. Any exception shows the failure message formatted with its detailed
            // text. The finally block restores both views in every case.
            inputTextDialog.OkClicked += async (ss, enteredNote) =>
            {
                try
                {
                    prgLoadingBar.Visibility = Android.Views.ViewStates.Visible;
                    btnSendDataFile.Visibility = Android.Views.ViewStates.Invisible;
                    if (await DataTransferService.UploadDataFile(enteredNote, "data.zip"))
                    {
                        ControlLibrary.ControlUtils.ShowToast(this, Resources.GetString(Resource.String.SimpleFeedbackActivity_ClickConfirm_Result_Success));
                    }
                }
                catch (System.Exception ex)
                {
                    ControlLibrary.ControlUtils.ShowToast(this
                        , this.GetString(Resource.String.SimpleFeedbackActivity_ClickConfirm_Result_Fail).With(ex.GetDetailedMessage()));
                }
                finally
                {
                    prgLoadingBar.Visibility = Android.Views.ViewStates.Invisible;
                    btnSendDataFile.Visibility = Android.Views.ViewStates.Visible;
                }
            };

            // The tag names the dialog within the fragment manager.
            inputTextDialog.Show(this.SupportFragmentManager, "InputTextDialog");
        }
        #endregion
    }
}
