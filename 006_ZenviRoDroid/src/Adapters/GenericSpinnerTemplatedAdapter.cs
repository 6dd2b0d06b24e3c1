/*
 * Extends GenericSpinnerAdapter so that each spinner row is inflated from a caller-chosen layout
 * and filled by a caller-supplied handler. Position lookups go through Items. Null items are
 * mapped to a long.MinValue id and to EmptyItemText. GetView and GetDropDownView both reuse
 * convertView when one is given, and both call the handler with the parent, the view, the item and
 * the empty-item text.
 */
using Android.Content;
using Android.Views;
using System;
using System.Linq;

namespace ZenviRo.Droid.Adapters
{
    public class GenericSpinnerTemplatedAdapter<T> : GenericSpinnerAdapter<T>
    {
        /// <summary>
        /// Receives the parent, the row view, the item, EmptyItemText and a flag. The flag is true
        /// for the view shown in the closed spinner and false for drop-down rows.
        /// </summary>
        private Action<ViewGroup, View, T, String, bool> GetViewHandler;
        private int ItemTemplateLayoutId;

        /// <summary>
        /// A null item gets long.MinValue instead of the id delegate being called with null.
        /// </summary>
        private IdDelegate GetSafeIdDelegate
        {
            get
            {
                return new IdDelegate((t) => { return t == null ? long.MinValue : GetIdDelegate(t); });
            }
        }

        private TextDelegate GetSafeTextDelegate
        {
            get
            {
                return new TextDelegate((t) => { return t == null ? EmptyItemText : GetTextDelegate(t); });
            }
        }


        private Context Context { get; set; }
        private LayoutInflater Inflater { get; set; }


        public GenericSpinnerTemplatedAdapter(Context context, IdDelegate idDelegate, TextDelegate textDelegate, String emptyItemText, int itemTemplateLayoutId, Action<ViewGroup, View, T, String, bool> getViewHandler) : base(context, idDelegate, textDelegate, emptyItemText)
        {
            if (idDelegate == null) throw new ArgumentNullException(nameof(idDelegate));
            if (textDelegate == null) throw new ArgumentNullException(nameof(textDelegate));

            Context = context;
            GetIdDelegate = idDelegate;
            GetTextDelegate = textDelegate;
            EmptyItemText = emptyItemText;
            ItemTemplateLayoutId = itemTemplateLayoutId;
            GetViewHandler = getViewHandler;
            // The inflater is fetched once here and reused for every row that arrives without a
            // convertView.
            Inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
        }


        public override T this[int position]
        {
            // ElementAt walks Items, so an out-of-range position throws
            // ArgumentOutOfRangeException.
            get { return Items.ElementAt(position); }
        }


        public override int Count
        {
            get { return Items.Count(); }
        }


        public override long GetItemId(int position)
        {
            return GetSafeIdDelegate(this[position]);
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = this[position];
            var view = convertView ?? Inflater.Inflate(ItemTemplateLayoutId, parent, false);

            GetViewHandler(parent, view, item, EmptyItemText, true);

            return view;
        }


        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            var item = this[position];
            var view = convertView ?? Inflater.Inflate(ItemTemplateLayoutId, parent, false);
            GetViewHandler(parent, view, item, EmptyItemText, false);
            return view;
        }
    }
}
