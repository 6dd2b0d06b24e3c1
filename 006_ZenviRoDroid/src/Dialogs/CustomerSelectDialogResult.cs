/*
 * Carries a selected customer id; GetDefault hands back whatever
 * ApplicationSettings.CustomerSelectDialogResult currently holds rather than building one.
 */
namespace ZenviRo.Droid.Dialogs
{
    public class CustomerSelectDialogResult
    {
        #region Properties

        public long IdCustomer { get; set; }

        #endregion

        #region Static Methods

        public static CustomerSelectDialogResult GetDefault()
        {
            return ApplicationSettings.CustomerSelectDialogResult;
        }

        #endregion
    }
}
