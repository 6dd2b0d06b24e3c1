using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.Dialogs
{
    /// <summary>
    /// Dialog that lists items under a title and lets the user search them from the toolbar. Picking
    /// a row raises ItemClick with the item's id from the id delegate and closes the dialog.
    /// </summary>
    public class GenericListDialog<T> : BaseDialogFragment
    {
        private Toolbar tbDialog;
        private RecyclerView rcvList;
        private SearchView svSearch;

        private int TitleResourceId { get; set; }

        private GenericListDialogAdapter<T> ListAdapter { get; set; }

        public event EventHandler<long> ItemClick;

        protected virtual void OnItemClick(long id)
        {
            ItemClick?.Invoke(this, id);
        }

        /// <summary>
        /// The items are copied into the list, so later changes to the caller's list are not shown.
        /// </summary>
        public GenericListDialog(int titleResourceId, GenericListDialogAdapter<T>.IdDelegate idDelegate, GenericListDialogAdapter<T>.TextDelegate textDelegate, List<T> items)
        {
            TitleResourceId = titleResourceId;

            ListAdapter = new GenericListDialogAdapter<T>(idDelegate, textDelegate, items);
            ListAdapter.ItemClick += (s, id) =>
            {
                OnItemClick(id);
                Dismiss();
            };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNormal, Resource.Style.AppTheme_Dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.GenericListDialogFragment, null);

            tbDialog = view.FindViewById<Toolbar>(Resource.Id.tbDialog);
            rcvList = view.FindViewById<RecyclerView>(Resource.Id.rcvList);

            tbDialog.Title = GetString(TitleResourceId);
            tbDialog.InflateMenu(Resource.Menu.GenericListDialogToolbarMenu);
            svSearch = MenuItemCompat.GetActionView(tbDialog.Menu.FindItem(Resource.Id.action_generic_search)) as SearchView;
            svSearch.QueryTextChange += SvSearch_QueryTextChange;
            // Submitting only hides the keyboard; the list is already filtered as the user types.
            svSearch.QueryTextSubmit += (s, e) =>
            {
                svSearch.ClearFocus();
                e.Handled = true;
            };

            rcvList.SetLayoutManager(new LinearLayoutManager(view.Context, LinearLayoutManager.Vertical, false));
            rcvList.SetAdapter(ListAdapter);

            return view;
        }

        /// <summary>
        /// Each keystroke tags its search with a new key; the adapter waits and then filters only
        /// for the newest key, so fast typing ends in one refresh.
        /// </summary>
        private async void SvSearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            string searchGuid = Guid.NewGuid().ToString();
            ListAdapter.LastSearchGuid = searchGuid;
            ListAdapter.SearchText = svSearch.Query;
            await ListAdapter.RefreshItemsAsync(searchGuid);
        }
    }
}
