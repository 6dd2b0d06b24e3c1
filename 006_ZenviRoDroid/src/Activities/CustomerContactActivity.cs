/*
 * Lists the valid telephone contacts of one customer, loaded from the id passed in the intent, and
 * lets the user call, add, edit or delete them. Deletion saves a copy marked invalid rather than
 * removing the entry. Adds and edits go through one lazily created dialog, whose OnSave callback
 * updates the in-memory Customer.Telephones list. After every change the adapter is reset to the
 * entries whose Valid flag is true, and either the list or the empty-state layout is shown.
 */
using System;
using System.Linq;

using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Support.V7.Widget;

using CUS;

using ZenviRo.Droid;
using ZenviRo.Droid.UI;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Dialogs;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/CustomerContactActivity_Title", WindowSoftInputMode = Android.Views.SoftInput.StateHidden, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class CustomerContactActivity : BaseActivity
    {
        /// <summary>
        /// Intent extra holding the customer id. When it is absent, 0 is read and passed to
        /// Customer.GetInstance.
        /// </summary>
        public const string IdCustomerLongKey = "CustomerContactActivityIdCustomerLongKey";
        
        private LinearLayout llNoData = null;
        private RecyclerView rcvCustomerContacts = null;
        private CustomerContactsListAdapter ContactsAdapter = null;

        private CustomerContactDialog customerContactDialog = null;

        private Customer Customer { get; set; }

        /// <summary>
        /// The dialog is created once on first use, so add and edit share one instance and a single
        /// OnSave subscription.
        /// </summary>
        private CustomerContactDialog CustomerContactDialog
        {
            get
            {
                if (customerContactDialog == null)
                {
                    customerContactDialog = new CustomerContactDialog();
                    customerContactDialog.ShowsDialog = true;

                    #region Events

                    customerContactDialog.OnSave += customerContactDialog_OnSave;

                    #endregion
                }

                return customerContactDialog;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CustomerContactLayout);

            var idCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);
            Customer = Customer.GetInstance(idCustomer);

            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.back_image;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.yellow;

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.CustomerCommunicationMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_add)
            {
                // Adding starts from GetInstance(null) and uses a tag distinct from the edit tag.
                CustomerContactDialog.CustomerContact = CustomerTelephone.GetInstance(null);
                CustomerContactDialog.IdCustomer = Customer.IdCustomer;
                CustomerContactDialog.Show(SupportFragmentManager, "customer_contact_dialog_new");
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // Up button
                OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }

        private void SetControlsAndEvents()
        {
            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);
            rcvCustomerContacts = FindViewById<RecyclerView>(Resource.Id.rcvCustomerContacts);
            rcvCustomerContacts.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            // Invalid (deleted) entries are filtered out. The adapter is attached to the view
            // later, in StartUp.
            ContactsAdapter = new CustomerContactsListAdapter(this, Customer.Telephones.Where(x => x.Valid).ToList());

            ContactsAdapter.PhoneCallClick += (s, e) =>
            {
                ControlUtils.MakePhoneCall(this, e.DsTelephone);
            };
            ContactsAdapter.EditClick += ContactsAdapter_EditClick;
            ContactsAdapter.DeleteClick += ContactsAdapter_DeleteClick;
        }

        private void StartUp()
        {
            rcvCustomerContacts.SetAdapter(ContactsAdapter);
            // With no valid contacts, the empty-state layout replaces the list. DeleteCustomer and
            // the save callback repeat this toggle.
            if (ContactsAdapter.ItemCount == 0)
            {
                rcvCustomerContacts.Visibility = Android.Views.ViewStates.Gone;
                llNoData.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                rcvCustomerContacts.Visibility = Android.Views.ViewStates.Visible;
                llNoData.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// Swaps the list entry with the same IdCustomerTelephone. If none matches, FindIndex
        /// returns -1 and the indexer throws; callers' catch blocks turn that into an error
        /// notification.
        /// </summary>
        private void ReplaceCustomerContact(CustomerTelephone customerContact)
        {
            var contactIndex = Customer.Telephones.FindIndex(x => x.IdCustomerTelephone.Equals(customerContact.IdCustomerTelephone));
            Customer.Telephones[contactIndex] = customerContact;
        }

        private void DeleteCustomer(CustomerTelephone e)
        {
            try
            {
                // Changes go to a copy, so the entry in the list stays as it was if Save fails.
                // The copy replaces it only after a successful save.
                var _customerContact = e.GetCopy();
                _customerContact.Valid = false;
                // VrFlSent ends false only when FlWeb is true; otherwise it is set true.
                _customerContact.VrFlSent = false;
                if(_customerContact.FlWeb == false)
                {
                    _customerContact.VrFlSent = true;
                }

                if (_customerContact.Save())
                {
                    ReplaceCustomerContact(_customerContact);
                    // Re-filtering by Valid drops the entry just marked invalid from the display.
                    ContactsAdapter.SetItems(Customer.Telephones.Where(t => t.Valid).ToList());

                    if (ContactsAdapter.ItemCount == 0)
                    {
                        rcvCustomerContacts.Visibility = Android.Views.ViewStates.Gone;
                        llNoData.Visibility = Android.Views.ViewStates.Visible;
                    }
                    else
                    {
                        rcvCustomerContacts.Visibility = Android.Views.ViewStates.Visible;
                        llNoData.Visibility = Android.Views.ViewStates.Gone;
                    }
                }
                else
                {
                    // A failed save shows the record's own error text.
                    ControlUtils.NotificationShow(this, _customerContact.GetErrorText(), Resource.String.Common_Error);
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.ToString(), Resource.String.Common_Error);
            }
        }

        private void ContactsAdapter_EditClick(object sender, CustomerTelephone e)
        {
            try
            {
                // Records flagged FlErp cannot be edited or deleted when the user's company is
                // Melmedor; the same check guards deletion below.
                if (Global.User.Company == Companies.Melmedor && e.FlErp)
                {
                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.customer_erp_edit_record_forbidden), Resource.String.Common_Warning);
                    return;
                }

                // The list entry itself is handed to the dialog, not a copy.
                CustomerContactDialog.CustomerContact = e;
                CustomerContactDialog.IdCustomer = Customer.IdCustomer;                
                CustomerContactDialog.Show(SupportFragmentManager, "customer_contact_dialog_edit");
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.ToString(), Resource.String.Common_Error);
            }
        }

        private void ContactsAdapter_DeleteClick(object sender, CustomerTelephone e)
        {
            // The same restriction as for editing, checked before any confirmation is shown.
            if (Global.User.Company == Companies.Melmedor && e.FlErp)
            {
                ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.customer_erp_delete_record_forbidden), Resource.String.Common_Warning);
                return;
            }

            ControlUtils.ConfirmShow(this, Resource.String.ConfirmDeleteTitle, () =>
            {
                // Deletion runs only if the user confirms.
                DeleteCustomer(e);
            });
        }

        /// <summary>
        /// When isUpdated is true, the entry with the same id is replaced; otherwise the contact is
        /// appended. In both cases the adapter is then refreshed from the valid entries.
        /// </summary>
        private void customerContactDialog_OnSave(bool isUpdated, CustomerTelephone customerContact)
        {
            try
            {
                if (isUpdated)
                {
                    ReplaceCustomerContact(customerContact);
                }
                else
                {
                    Customer.Telephones.Add(customerContact);
                }

                ContactsAdapter.SetItems(Customer.Telephones.Where(t => t.Valid).ToList());

                if (ContactsAdapter.ItemCount == 0)
                {
                    rcvCustomerContacts.Visibility = Android.Views.ViewStates.Gone;
                    llNoData.Visibility = Android.Views.ViewStates.Visible;
                }
                else
                {
                    rcvCustomerContacts.Visibility = Android.Views.ViewStates.Visible;
                    llNoData.Visibility = Android.Views.ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.ToString(), Resource.String.Common_Error);
            }
        }
    }
}
