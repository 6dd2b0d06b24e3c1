/*
 * Builds a flat list of date headers and message rows from PDA messages and shows it in a
 * RecyclerView with a different layout for each row type. ListItem is the shared base class. Each
 * subclass reports a type constant from its own GetType, which GetItemViewType returns directly
 * and which OnCreateViewHolder and OnBindViewHolder switch on. Read and unread messages use
 * different item classes and layouts. A long press reports the read state, position and message.
 * UpdateItemAtPosition swaps the row's class when a message's read state changes.
 */
using System;
using System.Linq;
using System.Collections.Generic;


using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.Adapters
{
    public abstract class ListItem
    {
        public bool IsVisible { get; set; } = true;

        public const int TYPE_HEADER = 0;
        public const int TYPE_ITEM = 1;
        public const int TYPE_FOOTER = 2;
        public const int TYPE_UNREAD_ITEM = 3;
        public const int TYPE_HEADER_DETAIL = 4;
        public const int TYPE_ITEM_DETAIL = 5;
        /// <summary>
        /// These aliases reuse the values of TYPE_ITEM (1) and TYPE_ITEM_DETAIL (5), so they cannot
        /// be told apart by value.
        /// </summary>
        public const int AepItem = TYPE_ITEM;
        public const int AepItemDetail = TYPE_ITEM_DETAIL;

        /// <summary>
        /// This declaration hides object.GetType rather than overriding it. Calls through a
        /// ListItem reference get this int, while calls through an object reference still get the
        /// runtime Type.
        /// </summary>
        public abstract int GetType();
    }

    class MessageHeaderItem : ListItem
    {
        public override int GetType() => TYPE_HEADER;

        /// <summary>
        /// Day, abbreviated month name and four-digit year; ToString upper-cases the result.
        /// </summary>
        private static readonly string DATE_FORMAT = "dd MMM yyyy";
        private DateTime _date;
        private Context _context;

        public MessageHeaderItem(Context context, DateTime date)
        {
            _date = date;
            _context = context;
        }

        public override string ToString()
        {
            // When IsEqualTo matches the header date with now, or with now minus one day, a
            // localized resource string replaces the formatted date.
            if (_date.IsEqualTo(DateTime.Now)) return _context.GetString(Resource.String.GENERIC_TITLE_TODAY);
            else if (_date.IsEqualTo(DateTime.Now.AddDays(-1))) return _context.GetString(Resource.String.GENERIC_YESTERDAY);
            else return _date.ToString(DATE_FORMAT).ToUpper();
        }
    }

    class MessageItem : ListItem
    {
        public PDA.Message Message { get; set; }

        public MessageItem(PDA.Message message)
        {
            this.Message = message;
        }

        public override int GetType()
        {
            return TYPE_ITEM;
        }

        public override string ToString()
        {
            return this.Message?.DsMessage;
        }
    }

    class UnreadMessageItem : ListItem
    {
        public PDA.Message Message { get; set; }

        public UnreadMessageItem(PDA.Message message)
        {
            this.Message = message;
        }

        public override int GetType()
        {
            return TYPE_UNREAD_ITEM;
        }

        public override string ToString()
        {
            return this.Message?.DsMessage;
        }
    }


    public class MessagesAdapter : RecyclerView.Adapter
    {
        public delegate void ItemClickHandler(bool isRead, int position, PDA.Message message);

        private List<ListItem> items;

        public event ItemClickHandler ItemLongClick;

        public MessagesAdapter(Context context, List<PDA.Message> messages)
        {
            items = new List<ListItem>();
            // Collects the distinct calendar days of messages that have DtValidFrom, newest first.
            // Messages without DtValidFrom appear in no group and are never shown.
            var dates = messages.Where(x => x.DtValidFrom.HasValue)
                .Select(x => x.DtValidFrom.Value.Date)
                .Distinct()
                .OrderByDescending(y => y)
                .ToList();

            foreach (var date in dates)
            {
                items.Add(new MessageHeaderItem(context, date));
                // Messages inside a day keep their input order. For example, two messages on one
                // day and one on an earlier day give header, message, message, header, message:
                // five rows.
                foreach (var d in messages.Where(x => x.DtValidFrom.HasValue && x.DtValidFrom.Value.Date == date).ToList())
                {
                    // MessageDetail.FlRead decides whether the row uses the read or the unread
                    // class, and with it the layout.
                    if (d.MessageDetail.FlRead) items.Add(new MessageItem(d));
                    else items.Add(new UnreadMessageItem(d));
                }
            }
        }
        
        public override int ItemCount
        {
            get { return items?.Count??0; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Header rows are given text only; their holder has no click handling.
            int type = GetItemViewType(position);
            switch (type)
            {
                case ListItem.TYPE_HEADER:
                    MessageHeaderItem mhItem = items[position] as MessageHeaderItem;
                    var headerViewHolder = holder as MessageHeaderItemViewHolder;
                    headerViewHolder.TextViewHeader.Text = mhItem.ToString();
                    break;

                case ListItem.TYPE_ITEM:
                    MessageItem miItem = items[position] as MessageItem;
                    var itemViewHolder = holder as MessageItemViewHolder;
                    itemViewHolder.TextViewMessage.Text = miItem.ToString();
                    break;

                case ListItem.TYPE_UNREAD_ITEM:
                    UnreadMessageItem umiItem = items[position] as UnreadMessageItem;
                    var unreadItemViewHolder = holder as UnreadMessageItemViewHolder;
                    unreadItemViewHolder.TextViewMessage.Text = umiItem.ToString();
                    break;
            }
        }

        public override int GetItemViewType(int position)
        {
            return items[position].GetType();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            // Any view type other than header, item or unread item returns null.
            if (viewType == ListItem.TYPE_HEADER)
                return new MessageHeaderItemViewHolder(inflater.Inflate(Resource.Layout.list_header, parent, false));
            else if (viewType == ListItem.TYPE_ITEM)
            {
                var itemViewHolder = new MessageItemViewHolder(inflater.Inflate(Resource.Layout.listview_item, parent, false));
                itemViewHolder.ItemLongClick += (s, pos) =>
                {
                    if (pos < 0) return;
                    // The cast matches because this holder is only created for TYPE_ITEM rows. The
                    // position is read when the long press happens.
                    ItemLongClick?.Invoke(true, pos, (items[pos] as MessageItem).Message);
                };
                return itemViewHolder;
            }
            else if (viewType == ListItem.TYPE_UNREAD_ITEM)
            {
                var itemViewHolder = new UnreadMessageItemViewHolder(inflater.Inflate(Resource.Layout.listview_unread_item, parent, false));
                itemViewHolder.ItemLongClick += (s, pos) =>
                {
                    if (pos < 0) return;
                    // The first argument tells the handler the message was unread when pressed.
                    ItemLongClick?.Invoke(false, pos, (items[pos] as UnreadMessageItem).Message);
                };
                return itemViewHolder;
            }
            else
                return null;
        }

        /// <summary>
        /// The position must point at a message row, not a header. Swapping the class can change
        /// the row's view type, and NotifyItemChanged makes the RecyclerView bind that position
        /// again, creating a holder of the new type when needed.
        /// </summary>
        public void UpdateItemAtPosition(int position, PDA.Message message)
        {
            if (message.MessageDetail.FlRead) items[position] = new MessageItem(message);
            else items[position] = new UnreadMessageItem(message);
            NotifyItemChanged(position);
        }

        internal class MessageItemViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemLongClick;

            public TextView TextViewMessage { get; set; }

            public MessageItemViewHolder(View itemView) : base(itemView)
            {
                this.TextViewMessage = itemView.FindViewById<TextView>(Resource.Id.textViewMessage);
                ItemView.LongClick += (s, e) => ItemLongClick?.Invoke(s, AdapterPosition);
            }
        }

        internal class UnreadMessageItemViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemLongClick;

            public TextView TextViewMessage { get; set; }

            public UnreadMessageItemViewHolder(View itemView) : base(itemView)
            {
                this.TextViewMessage = itemView.FindViewById<TextView>(Resource.Id.textViewUnreadMessage);
                ItemView.LongClick += (s,e) => ItemLongClick?.Invoke(s, AdapterPosition);
            }
        }

        internal class MessageHeaderItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewHeader { get; set; }

            public MessageHeaderItemViewHolder(View itemView) : base(itemView)
            {
                this.TextViewHeader = itemView.FindViewById<TextView>(Resource.Id.textViewHeader);
            }
        }
    }
}
