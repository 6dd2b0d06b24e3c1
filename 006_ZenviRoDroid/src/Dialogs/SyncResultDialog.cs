/*
 * Lists the outcome of sending data to the back end, one row per distinct FriendlyName with its
 * counts of succeeded and failed results. The constructor keeps the result list and OnCreateView
 * only inflates the layout. OnActivityCreated then looks up the views, builds the adapter from the
 * results and attaches it. Tapping a row's message area shows that row's joined error or info text
 * in a notification when the text is not empty. Closing the dialog hides the keyboard and
 * dismisses it, and OnDismiss disposes the fragment.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.ControlLibrary;
using Android.Support.V7.Widget;
using ZenviRo.Droid.Library.Transfer;

namespace ZenviRo.Droid.Dialogs
{
    public class SyncResultDialog : BaseDialogFragment
    {
        #region UI

        private ImageButton btnClose { get; set; }

        private RecyclerView rcvSendStatus;

        #endregion

        /// <summary>
        /// Read once in StartUp; a null list would make the Select in AddResultsToAdapter throw.
        /// </summary>
        private List<TransferToBackEndResult> Results { get; set; }

        private SyncDataSendAdapter SendResultAdapter;

        #region Constructors

        public SyncResultDialog(List<TransferToBackEndResult> results) : base()
        {
            Results = results;
        }

        #endregion

        #region Overrides

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNoTitle, Resource.Style.InputDialogStyle);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.dialog_sync_result, null);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Views are found through the fragment's View, which exists only after OnCreateView
            // has returned. SetControlsAndEvents must come before StartUp, because StartUp uses
            // rcvSendStatus.
            SetControlsAndEvents();
            StartUp();
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            Dispose();
        }

        private void SendAdapter_ItemClicked(object sender, SyncDataSendAdapter.ItemClikedEventArgs e)
        {
            // The event's position maps back to the row that AddResultsToAdapter added in the same
            // order.
            SyncDataSendAdapter.AdapterItem onClickedItem = SendResultAdapter.GetData(e.ItemPosition);

            // MessageType 0 selects the error text and 1 the info text; any other value does
            // nothing. Both use the warning title.
            if (e.MessageType == 0)
            {
                if (!onClickedItem.ErrorMessage.IsNullOrEmpty())
                {
                    ControlUtils.NotificationShow(Activity, onClickedItem.ErrorMessage, Resource.String.warning);
                }
            }
            else if (e.MessageType == 1)
            {
                if (!onClickedItem.InfoMessage.IsNullOrEmpty())
                {
                    ControlUtils.NotificationShow(Activity, onClickedItem.InfoMessage, Resource.String.warning);
                }
            }
        }

        #endregion

        #region Custom Methods

        private void SetControlsAndEvents()
        {
            btnClose = View.FindViewById<ImageButton>(Resource.Id.imbClose);
            rcvSendStatus = View.FindViewById<RecyclerView>(Resource.Id.rcvSendResult);

            btnClose.Click += delegate { CloseDialog(); };
        }
        /// <summary>
        /// Public so callers can close the dialog too; passing false skips hiding the keyboard.
        /// </summary>
        public void CloseDialog(bool hideKeyboard = true)
        {
            if (hideKeyboard)
            {
                this.HideKeyboard();
            }
            Dismiss();
        }

        #endregion

        #region Load Adapter

        private void StartUp()
        {
            rcvSendStatus.SetLayoutManager(new LinearLayoutManager(Activity));
            rcvSendStatus.AddItemDecoration(new RecyclerViewSpacesItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.margin_value_small), false, 1));
            SendResultAdapter = new SyncDataSendAdapter();
            // The click handler is attached before rows are added and before the adapter is set on
            // the list.
            SendResultAdapter.ItemClicked += SendAdapter_ItemClicked;

            AddResultsToAdapter(Results);

            rcvSendStatus.SetAdapter(SendResultAdapter);
        }

        private void AddResultsToAdapter(List<TransferToBackEndResult> results)
        {
            // Distinct keeps first-seen order, so results A ok, B fail, A fail give row A with 1
            // success and 1 failure, then row B with 0 and 1.
            foreach (string objectName in results.Select(r => r.FriendlyName).Distinct())
            {
                // Başarılı olanlar
                IEnumerable<TransferToBackEndResult> succeedList = results.Where(r => r.FriendlyName == objectName && r.IsSuccess);
                // Başarıszı olanlar
                IEnumerable<TransferToBackEndResult> failList = results.Where(r => r.FriendlyName == objectName && !r.IsSuccess);

                // Both start empty, so a name without failures has no error text and one without
                // succeeded messages has no info text.
                string errorMessage = string.Empty;
                string infoMessage = string.Empty;

                if(failList.Any())
                {
                    // Each failed result adds its ErrorMessage on its own line, empty ones
                    // included, so messages "x" and "" join to "x\n".
                    errorMessage = string.Join("\n", failList.Select(f => f.ErrorMessage));
                }

                if (succeedList.Any())
                {
                    // Succeeded results may still carry an ErrorMessage. These become the info
                    // text only if at least one is non-empty, and then all of them are joined.
                    if (succeedList.Any(m => !m.ErrorMessage.IsNullOrEmpty()))
                    {
                        infoMessage = string.Join("\n", succeedList.Select(s => s.ErrorMessage));
                    }
                }

                // The counts enumerate the deferred Where queries again over the same list.
                SendResultAdapter.AddAdapterItem(objectName, succeedList.Count(), failList.Count(), errorMessage, infoMessage);
            }
        }

        #endregion
    }
}
