/*
 * A full-screen dialog lists every repair reason in a spinner and preselects one by id when given.
 * Pressing OK raises OkClicked with the chosen reason's id, and the close button only dismisses.
 * OnDismiss disposes the fragment once the base dismissal has run.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.App;
using ZenviRo.Droid.UI.Dialogs;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Dialogs
{
    public class SpinnerDialog : BaseDialogFragment
    {
        private TextView txvTitle { get; set; }
        private ImageButton btnClose { get; set; }
        private ControlLibrary.TELREVIOSpinner spinner { get; set; }
        private Button btnOk { get; set; }

        public string DialogTitle { get; set; } = string.Empty;
        public string SpinnerDescription { get; set; } = string.Empty;
        public InputTypes EditTextInputType { get; set; } = InputTypes.TextFlagMultiLine;
        public long? IdRepairReason { get; set; }

        public event EventHandler<long?> OkClicked;

        /// <summary>
        /// Passes a null id, so no reason is preselected.
        /// </summary>
        public SpinnerDialog(string title) : this(title, null) { }

        public SpinnerDialog(string title, long? idRepairReason)
        {
            this.DialogTitle = title;
            this.IdRepairReason = idRepairReason;
        }

        protected virtual void OnOkClicked(long? idValue)
        {
            OkClicked?.Invoke(this, idValue);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.FullscreenDialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.DialogSpinner, null);

            this.txvTitle = view.FindViewById<TextView>(Resource.Id.txvTitle);
            this.btnClose = view.FindViewById<ImageButton>(Resource.Id.btnClose);
            this.spinner = view.FindViewById<ControlLibrary.TELREVIOSpinner>(Resource.Id.spinner);
            this.btnOk = view.FindViewById<Button>(Resource.Id.btnOk);

            btnClose.Click += (sender, e) =>
            {
                Dismiss();
            };

            btnOk.Click += BtnOk_Click;

            Startup();

            return view;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // Runs after base.OnDismiss, so the base dismissal completes before the fragment is
            // disposed.
            this.Dispose();
        }

        private void Startup()
        {
            this.txvTitle.Text = this.DialogTitle;

            // Loads all repair reasons each time the view is created, with the
            // FilterByRepairReasonDefault string as the last binding argument.
            UIExtensions.DataBind<MEM.RepairReason>(spinner, this.Context, MEM.RepairReason.RetrieveAll(), "DsRepairReason", "IdRepairReason", true, GetString(Resource.String.FilterByRepairReasonDefault));

            if (this.IdRepairReason.HasValue)
            {
                // The predicate allows for null entries in the bound items. For IdRepairReason 7,
                // the reason whose id equals 7 is selected.
                spinner.SetSelectedItem<MEM.RepairReason>(rr => rr != null ? rr.IdRepairReason.Equals(this.IdRepairReason) : false);
            }

            this.Activity.ShowKeyboard();
        }
        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();
            // If nothing is selected, or the selected item is null, the event carries null instead
            // of an id.
            this.OnOkClicked(this.spinner.SelectedItem<MEM.RepairReason>()?.IdRepairReason);
            this.Dismiss();
        }
    }
}
