using System;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.Dialogs
{
    public partial class CustomerContactDialog : BaseDialogFragment
    {
        #region Properties
        TextView tvTitle;
        EditText edtPhone;
        EditText edtComment;
        Button btnSave;
        bool fieldsSet;
        /// <summary>
        /// Must be set before the dialog resumes; if it is missing, StartUp closes the dialog.
        /// </summary>
        public CUS.CustomerTelephone CustomerContact { get; set; }
        public long? IdCustomer { get; set; }

        #endregion
        #region Events

        /// <summary>
        /// isUpdated is meant to tell an update of an existing contact apart from a new one.
        /// </summary>
        public delegate void ResultHandler(bool isUpdated, CUS.CustomerTelephone customerContact);

        public event ResultHandler OnSave;

        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.Theme_FullscreenDialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.CustomerContactDialog, null);

            tvTitle = view?.FindViewById<TextView>(Resource.Id.tvTitle);
            edtPhone = view?.FindViewById<EditText>(Resource.Id.edt_Phone);
            edtComment = view?.FindViewById<EditText>(Resource.Id.edt_Comment);
            btnSave = view?.FindViewById<Button>(Resource.Id.btnSave);
            // The handler is detached first so that recreating the view never leaves two handlers
            // attached.
            btnSave.Click -= btnCustomerContactSave_Click;
            btnSave.Click += btnCustomerContactSave_Click;

            fieldsSet = false;
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            StartUp();
        }

        /// <summary>
        /// Runs on every resume; the fields are filled from CustomerContact on the first one only. A contact
        /// that has an id switches the title to the update caption.
        /// </summary>
        private void StartUp()
        {
            if (CustomerContact == null)
            {
                Dismiss();
                return;
            }
            // Later resumes of the same view keep what the user typed.
            if (fieldsSet)
                return;
            fieldsSet = true;
            if(CustomerContact.IdCustomerTelephone != null)
            {
                tvTitle.Text = Activity.GetString(Resource.String.CustomerContacts_UpdateCaption);
            }
            edtComment.Text = CustomerContact.DsComment;
            edtPhone.Text = CustomerContact.DsTelephone;
        }
    }
}
