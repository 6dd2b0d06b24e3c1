/*
 * Lets the user edit the web service address kept in Parameters.WebServiceUrl, check whether a
 * service answers there, and save it. The constructor fills a fixed list of candidate addresses.
 * OnCreateView binds that list to a spinner through GenericSpinnerAdapter, and picking an item
 * copies it into the text field. Startup hides the spinner and loads the saved address into the
 * field. The check button calls DataTransferService.IsServiceAlive while a loading indicator is
 * shown. The save button writes the trimmed text back and dismisses.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using static ZenviRo.Droid.Library.Global;
using ZenviRo.Droid.Library.Transfer;
using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Dialogs
{
    public class WebServiceUrlChangeDialog : BaseDialogFragment
    {
        #region UI

        private TextView txvTitle { get; set; }

        private EditText txtWebServiceUrl { get; set; }

        private Button btnCheckWebServiceUrl { get; set; }

        private Button btnSaveWebServiceUrl { get; set; }

        private TELREVIOSpinner spnWebServiceUrl { get; set; }

        private GenericSpinnerAdapter urlAdapter { get; set; }

        #endregion

        private readonly TimeSpan ConnectionOpenTimeout;
        private readonly TimeSpan ConnectionReceiveTimeout;
        /// <summary>
        /// Filled in the constructor, so it is already populated when OnCreateView passes it to the
        /// adapter.
        /// </summary>
        private List<string> urls;

        #region OnCreate

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNoTitle, Resource.Style.InputDialogStyle);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.dialog_webserviceurl_change, null);

            txvTitle = view.FindViewById<TextView>(Resource.Id.txvTitle);
            txtWebServiceUrl = view.FindViewById<EditText>(Resource.Id.txtWebServiceUrl);
            btnCheckWebServiceUrl = view.FindViewById<Button>(Resource.Id.btnCheckWebServiceUrl);
            btnSaveWebServiceUrl = view.FindViewById<Button>(Resource.Id.btnSaveWebServiceUrl);
            spnWebServiceUrl = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnWebServiceUrl);

            urlAdapter = new GenericSpinnerAdapter(Context, urls);
            spnWebServiceUrl.Adapter = urlAdapter;
            spnWebServiceUrl.ItemSelectedNew += SpnWebServiceUrl_ItemSelectedNew;

            btnCheckWebServiceUrl.Click += BtnCheckWebServiceUrl_Click;
            btnSaveWebServiceUrl.Click += BtnSaveWebServiceUrl_Click;

            Startup();

            return view;
        }
        #endregion

        private void SpnWebServiceUrl_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Replaces whatever was typed with the selected item's text.
            txtWebServiceUrl.Text = spnWebServiceUrl.SelectedItem.ToString();
        }

        private void Startup()
        {
            // The spinner starts hidden, leaving only the text field for entry.
            spnWebServiceUrl.Visibility = ViewStates.Gone;
            // Post defers the assignment until the view's queue runs it, so it happens after the
            // remaining lines of Startup.
            txtWebServiceUrl.Post(() => {
                txtWebServiceUrl.Text = Parameters.WebServiceUrl;
            });
            txtWebServiceUrl.SelectAll();
            txtWebServiceUrl.FocusableInTouchMode = true;
            txtWebServiceUrl.RequestFocus();
        }

        /// <summary>
        /// An async void handler, so the catch below keeps exceptions from the check from escaping
        /// it.
        /// </summary>
        private async void BtnCheckWebServiceUrl_Click(object sender, EventArgs e)
        {
            try
            {
                ControlUtils.LoadingShow(Activity, Library.Global.Context.GetString(Resource.String.please_wait));

                // Checks the trimmed text in the field, not the saved parameter; true shows the
                // reachable toast and false the unreachable one.
                if (await DataTransferService.IsServiceAlive(txtWebServiceUrl.Text.Trim()))
                {
                    ControlUtils.ShowToast(Activity, Library.Global.Context.GetString(Resource.String.webservice_reachable));
                }
                else
                {
                    ControlUtils.ShowToast(Activity, Library.Global.Context.GetString(Resource.String.webservice_unreachable));
                }
            }
            catch (Exception ex)
            {
                // A thrown exception is reported as a notification with its detailed message,
                // unlike a false result, which only shows a toast.
                ControlUtils.NotificationShow(Activity, ex.GetDetailedMessage(), Library.Global.Context.GetString(Resource.String.webservice_unreachable));
            }
            finally
            {
                // Runs on every path, so the loading indicator is always hidden when the check
                // ends.
                ControlUtils.LoadingHide();
            }
        }

        private void BtnSaveWebServiceUrl_Click(object sender, EventArgs e)
        {
            this.HideKeyboard();

            // Saving does not call the check; the trimmed text is stored as it is, an empty string
            // included.
            Parameters.WebServiceUrl = txtWebServiceUrl.Text.Trim();

            ControlUtils.ShowToast(Activity, Resource.String.successfully);

            Dismiss();
        }

        public WebServiceUrlChangeDialog() : base()
        {
            ConnectionOpenTimeout = TimeSpan.FromSeconds(10);
            ConnectionReceiveTimeout = TimeSpan.FromSeconds(5);
            // The order of these entries is the order the spinner shows.
            urls = new List<string>();
            urls.Add("http://stbugfix.vendor.example");
            urls.Add("http://strelease.vendor.example");
            urls.Add("http://203.0.113.10/test/");
            urls.Add("http://203.0.113.10/uat/");
            urls.Add("https://isales3pd.ite.client.example/");
            urls.Add("https://isales3pd.client.example/");
            urls.Add("http://10.0.0.108:13583");
        }
    }
}
