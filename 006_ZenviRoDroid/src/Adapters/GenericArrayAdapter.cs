/*
 * GenericArrayItem pairs an id with a display value and a default flag. GenericArrayAdapter is an
 * ArrayAdapter whose row text comes from a function supplied by the caller, falling back to the
 * item's ToString. GetView lets the base adapter inflate or recycle the row, then overwrites the
 * text of the view with the given id using that function.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.Adapters
{
    public class GenericArrayItem<TId, TItem>
    {
        public TId Id { get; set; }
        public TItem Item { get; set; }
        public bool IsDefault { get; set; }


        public GenericArrayItem()
        { }

        public GenericArrayItem(TId idItem, TItem dsItem)
        {
            Id = idItem;
            Item = dsItem;
        }
    }

    public class GenericArrayAdapter<T> : ArrayAdapter<T>
    {
        private Func<T, string> itemTextFunction;
        private int TextViewResourceId;
        

        private Func<T, string> ItemTextFunction
        {
            get
            {
                // Passing a null function to the constructor makes every row use ToString.
                return this.itemTextFunction ?? DefaultItemTextFunc;
            }
            set
            {
                this.itemTextFunction = value;
            }
        }

        private Func<T, string> DefaultItemTextFunc = delegate (T item)
        {
            return item.ToString();
        };


        public GenericArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects, Func<T, string> getItemTextFunc) : base (context, resource, textViewResourceId, objects)
        {
            this.TextViewResourceId = textViewResourceId;
            this.ItemTextFunction = getItemTextFunc;
        }

        /// <summary>
        /// Shorthand for GetItem, so GetView can use this[position].
        /// </summary>
        public T this[int index]
        {
            get { return GetItem(index); }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = base.GetView(position, convertView, parent);
            // The text view is found by the id given to the constructor. Its text is overwritten
            // after the base call, so the text function always decides what the row shows.
            TextView itemTextView = view.FindViewById<TextView>(this.TextViewResourceId);
            itemTextView.Text = this.ItemTextFunction(this[position]);
            return view;
        }
    }
}
