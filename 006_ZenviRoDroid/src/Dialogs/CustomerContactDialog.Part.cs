using System;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Dialogs
{
    public partial class CustomerContactDialog
    {
        /// <summary>
        /// Saves the entered phone and comment into a copy of the contact, so a refused save leaves the
        /// listed contact unchanged. A contact that had no id yet is reported as new; the saved copy
        /// goes to OnSave and the dialog closes. A refused save shows the contact's errors.
        /// </summary>
        private void btnCustomerContactSave_Click(object sender, EventArgs e)
        {
            CUS.CustomerTelephone customerContact = CustomerContact.GetCopy();
            bool isUpdated = customerContact.IdCustomerTelephone != null;

            customerContact.IdCustomer = IdCustomer;
            customerContact.DsTelephone = edtPhone.Text.Trim();
            customerContact.DsComment = edtComment.Text.Trim();
            customerContact.Valid = true;
            // A new contact gets the key that its send is marked by.
            customerContact.DsUniqueKey = customerContact.DsUniqueKey ?? Guid.NewGuid().ToString();
            // Clearing the sent flag queues the change for the next sync.
            customerContact.VrFlSent = false;

            if (customerContact.Save())
            {
                OnSave?.Invoke(isUpdated, customerContact);
                Dismiss();
            }
            else
            {
                ControlUtils.NotificationShow(Activity, customerContact.GetErrorText(), Resource.String.warning);
            }
        }
    }
}
