/*
 * A list row that shows one FilterItem's title and detail text and, when tapped, opens an editor
 * chosen by the item's FilterItemType. The editor can be a single-select dialog, a multi-select
 * dialog, a date picker, a customer search dialog, or a customer list activity started for a
 * result. Each callback writes the chosen values back into the current FilterItem and raises
 * NeedNotifyDataset. The labels are refilled only when Data is assigned, so the owner must
 * reassign Data to show an edit.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Views
{
    public class FilterListItemView : LinearLayout
    {
        private TextView lblTitle;
        private TextView lblDetail;
        private ImageView ivDetail;
        /// <summary>
        /// Backing field that the click callbacks write through, so edits land on the item
        /// currently assigned to Data.
        /// </summary>
        private FilterItem data;

        /// <summary>
        /// Raised after every accepted edit and never on cancel or error; ApplyData is not called
        /// here, so the labels keep their old text until Data is set again.
        /// </summary>
        public event EventHandler NeedNotifyDataset;
        protected void OnNeedNotifyDataset()
        {
            NeedNotifyDataset?.Invoke(this, EventArgs.Empty);
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string Detail
        {
            get { return lblDetail.Text; }
            set { lblDetail.Text = value; }
        }

        public Color DetailTextColor
        {
            set { lblDetail.SetTextColor(value); }
        }

        public FilterItem Data
        {
            get => data;
            set
            {
                // Setting null keeps whatever the labels showed before, because ApplyData skips
                // null.
                data = value;
                ApplyData();
            }
        }

        public FilterListItemView(Context context) : base(context)
        {
            InitView();
        }

        public FilterListItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView();
        }

        public FilterListItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            InitView();
        }

        private void InitView()
        {
            // Inflated without a parent, so the layout's root layout_* attributes are not applied;
            // AddView then gives it default LinearLayout parameters.
            View view = LayoutInflater.From(Context).Inflate(Resource.Layout.filter_list_item, null);
            SetControlsAndEvents(view);

            AddView(view);
        }

        private void ApplyData()
        {
            if (Data != null)
            {
                Title = Data.Title;
                Detail = Data.GetDetailText();
                // Items marked IsDirty get textColorDark; all others get textColorLight.
                DetailTextColor = Resources.GetColor(Data.IsDirty ? Resource.Color.textColorDark : Resource.Color.textColorLight);
            }
        }

        private void SetControlsAndEvents(View view)
        {
            lblTitle = view.FindViewById<TextView>(Resource.Id.lblTitle);
            lblDetail = view.FindViewById<TextView>(Resource.Id.lblDetail);
            ivDetail = view.FindViewById<ImageView>(Resource.Id.ivDetail);

            // The click handler is attached to the inflated child, not to this LinearLayout.
            view.Click += View_Click;
        }

        /// <summary>
        /// Fetched once for each instance from GlobalEvents, so GlobalEvents_GlobalActivityResult
        /// can tell this row's result apart from results of other requests.
        /// </summary>
        private int customerRequestCode = GlobalEvents.GetNextRequestCode();

        private void View_Click(object sender, EventArgs e)
        {
            if (Data == null)
            {
                ControlUtils.ShowToast(Context, Resources.GetString(Resource.String.errorMessageMissingFilterItems), ToastLength.Short);
                return;
            }


            // Types that are not listed here fall through and do nothing.
            switch (Data.FilterItemType)
            {
                case FilterItemTypes.SingleSelect:
                    // The preselected index comes from FindIndex, which is -1 when no sub-item is
                    // selected. The callback clears every flag and then sets only the chosen one.
                    // For example, choosing 2 out of 4 leaves only SubItems[2] selected.
                    ControlUtils.SingleSelectDialogShow(Context, Data.Title, Data.SubItems.Select(s => s.DsItem).ToList(),
                        Data.SubItems.FindIndex(s => s.IsSelected), selectedItemIndex =>
                    {
                        Data.SubItems.ForEach(s => s.IsSelected = false);
                        Data.SubItems[selectedItemIndex].IsSelected = true;
                        OnNeedNotifyDataset();
                    });
                    break;

                case FilterItemTypes.MultiSelect:
                    ControlUtils.MultiSelectDialogShow(Context, Data.Title,
                        Data.SubItems.Select(s => new ControlUtils.MultiSelectItem(s.IdItem, s.DsItem, s.IsSelected)).ToList(),
                        result =>
                        {
                            // Index i is read from both lists, so result must have at least as
                            // many entries as SubItems, in the same order as the list that was
                            // passed in.
                            for (var i = 0; i < Data.SubItems.Count; i++)
                            {
                                Data.SubItems[i].IsSelected = result[i].Checked;
                            }
                            OnNeedNotifyDataset();
                        });
                    break;

                case FilterItemTypes.DateSelect:
                    // SelectedDate must have a value here; the picker opens on it.
                    var dialog = new DatePickerDialog(Data.Title, data.SelectedDate.Value);
                    dialog.OkClicked += (s, selectedDate) =>
                    {
                        data.SelectedDate = selectedDate;
                        OnNeedNotifyDataset();
                    };

                    // The context must be a BaseActivity; any other type makes the cast null and
                    // Show throws.
                    dialog.Show((Context as BaseActivity).SupportFragmentManager, "DatePickerDialog");
                    break;
                case FilterItemTypes.CustomerSearch:
                    var customerSelectDialog = new CustomerSelectDialog();
                    customerSelectDialog.FilterApplied += (s, arg) =>
                    {
                        data.IdCustomer = arg.IdCustomer;
                        OnNeedNotifyDataset();
                    };

                    customerSelectDialog.Show((Context as BaseActivity).SupportFragmentManager, "dialog");
                    break;

                case FilterItemTypes.CustomerSelect:
                    var intent = new Intent(Context, typeof(CustomerVisitsActivity));
                    intent.PutExtra("CustomerVisitsActivityFlModeCustomerSelectionBooleanKey", true);
                    (Context as Activity).StartActivityForResult(intent, customerRequestCode);
                    // Subscribed after the activity starts. The handler removes itself when the
                    // next global result arrives.
                    GlobalEvents.GlobalActivityResult += GlobalEvents_GlobalActivityResult;
                    break;
            }
        }

        private void GlobalEvents_GlobalActivityResult(object sender, ZenviRo.Droid.Library.ActivityResultEventArgs e)
        {
            // Only an Ok result carrying this row's request code changes the item.
            if (e.ResultCode == Result.Ok && e.RequestCode == customerRequestCode)
            {
                // If the extra is missing, IdCustomer becomes 0.
                var idCustomer = e.Data.GetLongExtra("CustomerVisitsActivityIdCustomerLongKey", 0);
                data.IdCustomer = idCustomer;
                OnNeedNotifyDataset();
            }
            // Unsubscribes on any result, even one that did not match, so a later matching result
            // is ignored.
            GlobalEvents.GlobalActivityResult -= GlobalEvents_GlobalActivityResult;
        }
    }
}
