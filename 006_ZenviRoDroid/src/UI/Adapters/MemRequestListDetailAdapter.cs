/*
 * Shows the details of a request as RecyclerView rows, each filled from a RequestDetail with
 * barcode, model, class, category and logo type text. The adapter owns its RequestDetails list
 * from construction. SetItems and the list-taking constructor copy items into that list, and
 * SetItems then rebinds every row.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MEM;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Adapters
{
    public class MemRequestListDetailAdapter : RecyclerView.Adapter
    {
        public List<RequestDetail> RequestDetails { get; set; }

        /// <summary>
        /// Replaces the list contents. requests must not be null, since List.AddRange throws on
        /// null.
        /// </summary>
        public void SetItems(List<RequestDetail> requests) {
            this.RequestDetails.Clear();
            this.RequestDetails.AddRange(requests);
            NotifyDataSetChanged();
        }

        public MemRequestListDetailAdapter(Context context)
        {
            this.RequestDetails = new List<RequestDetail>();
        }

        /// <summary>
        /// Copies the given items into the adapter's own list, so the caller's list is not shared.
        /// </summary>
        public MemRequestListDetailAdapter(Context context, List<RequestDetail> requests) : this(context)
        {
            this.RequestDetails.AddRange(requests);
        }

        public override int ItemCount
        {
            get
            {
                return RequestDetails?.Count ?? 0;
            }
        }

        /// <summary>
        /// Uses IdPkHeader as the row id, with 0 when it is null, so all such rows report id 0.
        /// </summary>
        public override long GetItemId(int position)
        {
            return RequestDetails[position].IdPkHeader.GetValueOrDefault();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var holder_ = holder as ContactViewHolder;
            var item = RequestDetails[position];

            holder_.tvBarcode.Text = item.DsBarcode;
            // The serial text is blanked on every bind so a recycled row shows no leftover serial.
            holder_.tvSerial.Text = "";
            holder_.tvModel.Text = item.DsModel;
            holder_.tvClass.Text = item.DsClass;
            holder_.tvCategory.Text = item.DsCategory;
            holder_.tvLogoType.Text = item.DsLogoType;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var activityCell = LayoutInflater.From(parent.Context)
                                             .Inflate(Resource.Layout.BoxAuditListDetailCell, parent, false);
            ContactViewHolder myViewHolder = new ContactViewHolder(activityCell);
            return myViewHolder;
        }

        /// <summary>
        /// Holds the six text views of one row, looked up once when the holder is created.
        /// </summary>
        internal class ContactViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvClass;
            public TextView tvCategory;
            public TextView tvModel;
            public TextView tvBarcode;
            public TextView tvSerial;
            public TextView tvLogoType;

            public ContactViewHolder(View itemView) : base(itemView)
            {
                tvClass = itemView.FindViewById<TextView>(Resource.Id.tvClass);
                tvCategory = itemView.FindViewById<TextView>(Resource.Id.tvCategory);
                tvModel = itemView.FindViewById<TextView>(Resource.Id.tvModel);
                tvBarcode = itemView.FindViewById<TextView>(Resource.Id.tvBarcode);
                tvLogoType = itemView.FindViewById<TextView>(Resource.Id.tvLogoType);
                tvSerial = itemView.FindViewById<TextView>(Resource.Id.tvSerial);
            }
        }
    }
}
