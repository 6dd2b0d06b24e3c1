/*
 * Shows and edits the note stored for one customer. OnCreate reads the customer id from the
 * launching intent, loads that customer and puts its DsTitle in the toolbar subtitle. It then
 * binds the views and fills them from Customer.CustomerNote. The save button's Click is attached
 * to _btnCustomerNotesSave_Click.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;


namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/CustomerNotesActivity_Title", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden)]
    public partial class CustomerNotesActivity : BaseActivity
    {
        private TextView tvCustomerNoteStatus;
        private EditText edtCustomerNote;
        private Button btnCustomerNotesSave;

        /// <summary>
        /// Intent extra key under which callers must put the customer id as a long.
        /// </summary>
        public const string IdCustomerLongKey = "IdCustomerLongKey";

        //Entitties
        private CUS.Customer Customer { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.customer_notes);

            // When the extra is absent, GetLongExtra returns 0 and that 0 is passed to
            // GetInstance.
            var IdCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);

            Customer = CUS.Customer.GetInstance(IdCustomer);
            SetSubtitle(Customer.DsTitle);

            // Views must be looked up before StartUp writes the note text and date into them.
            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.RobotoCondensedRegularSubtitleAppbar;
        public override int? ToolbarIconResourceId => Resource.Drawable.actionbar_icon_back_arrow;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.toolbar_primary_color;

        private void SetControlsAndEvents()
        {
            tvCustomerNoteStatus = FindViewById<TextView>(Resource.Id.tvCustomerNoteStatus);
            edtCustomerNote = FindViewById<EditText>(Resource.Id.edtCustomerNote);
            btnCustomerNotesSave = FindViewById<Button>(Resource.Id.btnCustomerNotesSave);

            btnCustomerNotesSave.Click += _btnCustomerNotesSave_Click;
        }

        private void StartUp()
        {
            tvCustomerNoteStatus.Visibility = ViewStates.Visible;
            edtCustomerNote.Text = Customer.CustomerNote.DsNote;
            // When DtUpdate is null, the ?. yields null and the status text is left empty.
            tvCustomerNoteStatus.Text = Customer.CustomerNote.DtUpdate?.ToString();
        }
    }
}
