using System;
using Android.App;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Activities
{
    public partial class CustomerNotesActivity
    {
        /// <summary>
        /// Stores the edited text as the customer's note (the one note is created on the first save)
        /// and returns Ok, so that the customer screen shows the new note. The note is sent at the
        /// next transfer. On failure the screen stays open with the errors.
        /// </summary>
        private void _btnCustomerNotesSave_Click(object sender, EventArgs e)
        {
            try
            {
                var customerNote = Customer.CustomerNote;
                customerNote.DsNote = edtCustomerNote.Text?.Trim();
                customerNote.DtUpdate = DateTime.Now;
                if (string.IsNullOrEmpty(customerNote.DsUniqueKey))
                {
                    customerNote.DsUniqueKey = Guid.NewGuid().ToString();
                }
                customerNote.VrFlSent = false;

                if (customerNote.Save())
                {
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    ControlUtils.NotificationShow(this, customerNote.GetErrorText(), Resource.String.Common_Error);
                }
            }
            catch (Exception ex)
            {
                ControlUtils.NotificationShow(this, ex.Message, Resource.String.Common_Error);
            }
        }
    }
}
