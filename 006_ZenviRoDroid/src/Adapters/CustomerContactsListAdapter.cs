/*
 * Binds a list of customer telephone records to a RecyclerView and turns row gestures into events
 * that carry the record itself. ContactViewHolder raises events from its phone icon and edit and
 * delete buttons, carrying only the row position. The adapter turns that position into the
 * matching entry of Contacts and raises its own event. A tap on the whole row comes instead from a
 * RecyclerViewItemTouchListener that is created when the adapter is attached to a RecyclerView.
 * That listener also handles swiping rows, and its swipe state is reset each time the data set is
 * reported as changed.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.UI;

namespace ZenviRo.Droid.Adapters
{
    public class CustomerContactsListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Created only in OnAttachedToRecyclerView, so it is null before attachment;
        /// NotifyDataSetChanged uses ?. for that reason.
        /// </summary>
        private RecyclerViewItemTouchListener TouchListener { get; set; }
        public List<CUS.CustomerTelephone> Contacts { get; set; }
        /// <summary>
        /// Copies into the existing list rather than keeping the caller's list. Because it clears
        /// first, passing Contacts itself leaves the adapter empty.
        /// </summary>
        public void SetItems(List<CUS.CustomerTelephone> contacts)
        {
            Contacts.Clear();
            Contacts.AddRange(contacts);
            NotifyDataSetChanged();
        }

        public event EventHandler<CUS.CustomerTelephone> PhoneCallClick;
        public event EventHandler<CUS.CustomerTelephone> ItemClick;
        public event EventHandler<CUS.CustomerTelephone> DeleteClick;
        public event EventHandler<CUS.CustomerTelephone> EditClick;


        public CustomerContactsListAdapter(Context context)
        {
            Contacts = new List<CUS.CustomerTelephone>();
        }

        /// <summary>
        /// Adds into the list created by the other constructor, so the caller's list is copied and
        /// later changes to it are not seen.
        /// </summary>
        public CustomerContactsListAdapter(Context context, List<CUS.CustomerTelephone> contacts) : this(context)
        {
            Contacts.AddRange(contacts);
        }


        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            // A swipe moves the row by the width of its edit and delete buttons.
            TouchListener = new RecyclerViewItemTouchListener(recyclerView, Resource.Dimension.customer_contact_buttons_width);
            recyclerView.AddOnItemTouchListener(TouchListener);
            // The listener reports a row position, which is mapped here to the contact at that
            // index in Contacts.
            TouchListener.ItemClick += (s, e) => ItemClick?.Invoke(s, Contacts?[e]);
        }

        /// <summary>
        /// This method hides the base method rather than overriding it. Only calls made through
        /// this adapter type reset the swipe state; a caller holding a RecyclerView.Adapter
        /// reference reaches the base method directly.
        /// </summary>
        public void NotifyDataSetChanged()
        {
            TouchListener?.ResetSwipeInformation();
            base.NotifyDataSetChanged();
        }

        public override int ItemCount
        {
            get { return Contacts?.Count??0; }
        }

        public override long GetItemId(int position)
        {
            // A contact without an id reports item id 0, so several unsaved contacts would share
            // that id.
            return Contacts[position].IdCustomerTelephone??0;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast always succeeds here because OnCreateViewHolder only ever creates
            // ContactViewHolder instances.
            var contactViewHolder = holder as ContactViewHolder;
            var item = Contacts[position];

            contactViewHolder.tvComment.Text = item.DsComment;
            contactViewHolder.tvPhoneNumber.Text = item.DsTelephone;

            // Runs on every bind, so a recycled row starts with the button strip at zero
            // translation Z whatever was set on it before.
            ViewCompat.SetTranslationZ(contactViewHolder.llButtons, 0);
          
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflate = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.CustomerContactsListItem, parent, false);
            var holder = new ContactViewHolder(inflate);


            holder.PhoneCallClick += (sender, position) =>
            {
                // AdapterPosition is -1 while the row is being removed or a layout is pending.
                // Indexing Contacts with it would throw, so the click is dropped.
                if (position < 0)
                    return;
                PhoneCallClick?.Invoke(sender, Contacts[position]);
            };

            holder.EditClick += (sender, position) =>
            {
                if (position < 0)
                    return;
                EditClick?.Invoke(sender, Contacts[position]);
            };

            holder.DeleteClick += (sender, position) =>
            {
                if (position < 0)
                    return;
                DeleteClick?.Invoke(sender, Contacts[position]);
            };

            return holder;
        }

        /// <summary>
        /// Looks up the row's views once and raises its click events with the row's position.
        /// </summary>
        internal class ContactViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> PhoneCallClick;
            public event EventHandler<int> ItemClick;
            public event EventHandler<int> EditClick;
            public event EventHandler<int> DeleteClick;

            public ImageView ivPhone { get; set; }
            public TextView tvPhoneNumber { get; set; }
            public TextView tvComment { get; set; }
            public ImageButton btnEditContact { get; set; }
            public ImageButton btnDeleteContact { get; set; }
            public LinearLayout llContent { get; set; }

            public LinearLayout llButtons { get; set; }

            public ContactViewHolder(View itemView) : base(itemView)
            {
                ivPhone = itemView.FindViewById<ImageView>(Resource.Id.ivPhone);
                tvPhoneNumber = itemView.FindViewById<TextView>(Resource.Id.tvPhoneNumber);
                tvComment = itemView.FindViewById<TextView>(Resource.Id.tvComment);
                btnEditContact = itemView.FindViewById<ImageButton>(Resource.Id.btnEditContact);
                btnDeleteContact = itemView.FindViewById<ImageButton>(Resource.Id.btnDeleteContact);
                llContent = itemView.FindViewById<LinearLayout>(Resource.Id.llContent);
                llButtons = itemView.FindViewById<LinearLayout>(Resource.Id.llButtons);

                // Each handler reads AdapterPosition when the click happens, not when the holder
                // is bound, so the position stays correct after rows move.
                ivPhone.Click += (sender, e) => PhoneCallClick?.Invoke(sender, AdapterPosition);
                ItemView.Click += (sender, e) => ItemClick?.Invoke(sender, AdapterPosition);
                btnEditContact.Click += (sender, e) => EditClick?.Invoke(sender, AdapterPosition);
                btnDeleteContact.Click += (sender, e) => DeleteClick?.Invoke(sender, AdapterPosition);
                
            }
        }
    }
}
