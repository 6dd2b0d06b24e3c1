// Stand-in for the Android platform (Mono.Android): widgets keep their text, checked state, selection and
// adapter; events fire as on Android (text changes, check changes, item clicks and selections). Adapter
// views create and bind their item views through the adapter, so the items exist.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public partial class TextView : View
    {
        ICharSequence text = new SpannableString(string.Empty);

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public string Text
        {
            get => text.ToString();
            set => SetText(value, BufferType.Normal);
        }

        public ICharSequence TextFormatted
        {
            get => text;
            set => SetTextInternal(value ?? new SpannableString(string.Empty));
        }

        public string Hint { get; set; }
        public string Error { get; set; }
        public IMovementMethod MovementMethod { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public float TextSize { get; set; }
        public int MaxLines { get; set; }
        public Color CurrentTextColor { get; private set; }
        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public string ImeActionLabel { get; private set; }

        public void SetText(string value, BufferType type) => SetTextInternal(new SpannableString(value ?? string.Empty));
        public void SetText(ICharSequence text, BufferType type) => SetTextInternal(text ?? new SpannableString(string.Empty));
        public void SetText(int resid) => Text = Context.GetString(resid);
        public void Append(string text) => Text = Text + text;
        public void SetImeActionLabel(string label, Android.Views.InputMethods.ImeAction actionId) { ImeActionLabel = label; }
        public bool SingleLine { get; private set; }

        public void SetTextColor(Color color) { CurrentTextColor = color; }
        public void SetSingleLine(bool singleLine) { SingleLine = singleLine; }
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) { TextSize = Android.Util.TypedValue.ApplyDimension(unit, size, Context.Resources.DisplayMetrics); }
        /// <summary>
        /// This stub ignores the typeface. Android draws the text with it.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        IInputFilter[] filters = new IInputFilter[0];

        public void SetFilters(IInputFilter[] filters) { this.filters = filters ?? new IInputFilter[0]; }

        /// <summary>New text passes the input filters, as typed text does on Android.</summary>
        void SetTextInternal(ICharSequence value)
        {
            string before = text.ToString();
            foreach (IInputFilter filter in filters)
                value = filter.FilterFormatted(value, 0, value.Length(), new SpannableString(string.Empty), 0, 0) ?? value;
            // Equal text raises no change events in this stub. Android's setText notifies its text
            // watchers even when the new text is the same as the old.
            if (before == value.ToString())
            {
                text = value;
                return;
            }
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, value.Length()));
            text = value;
            TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, before.Length, value.Length()));
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(value as IEditable));
        }

        public bool OnEditorAction(Android.Views.InputMethods.ImeAction actionCode)
        {
            var e = new EditorActionEventArgs(false, actionCode);
            EditorAction?.Invoke(this, e);
            return e.Handled;
        }

        public enum BufferType
        {
            Normal,
            Spannable,
            Editable
        }

        public partial class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId) { Handled = handled; ActionId = actionId; }
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) : this(handled, actionId) { Event = e; }
            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            /// <summary>The key event of an Enter key press, or null for the keyboard's action button.</summary>
            public KeyEvent Event { get; }
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        public bool ShowSoftInputOnFocus { get; set; } = true;
        public bool SelectAllOnFocus { get; private set; }

        public void SetSelectAllOnFocus(bool selectAllOnFocus) { SelectAllOnFocus = selectAllOnFocus; }

        protected override void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            if (gainFocus && SelectAllOnFocus)
                SelectAll();
            base.OnFocusChanged(gainFocus, direction, previouslyFocusedRect);
        }

        public void SetSelection(int index) => SetSelection(index, index);
        public void SelectAll() => SetSelection(0, Text.Length);
        /// <summary>
        /// This stub stores any range. Android throws IndexOutOfBoundsException when start or stop
        /// lies outside the text.
        /// </summary>
        public void SetSelection(int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract partial class CompoundButton : Button
    {
        bool @checked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => @checked;
            set
            {
                if (@checked == value)
                    return;
                @checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public Android.Content.Res.ColorStateList ButtonTintList { get; set; }

        public virtual void Toggle() => Checked = !Checked;

        public override bool PerformClick()
        {
            // A disabled button returns false here and does not toggle. Android's CompoundButton
            // toggles on performClick whether or not it is enabled.
            if (!Enabled)
                return false;
            Toggle();
            base.PerformClick();
            return true;
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }

        public virtual void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        public virtual void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(Context?.Resources, bm); }
        public virtual void SetImageResource(int resId) { Drawable = Context.Resources.GetDrawable(resId); }
        /// <summary>
        /// This stub ignores the scale type. Android keeps it and scales the drawable by it.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }

        public sealed partial class ScaleType : Java.Lang.Object
        {
            public static ScaleType CenterCrop { get; } = new ScaleType();
            public static ScaleType FitCenter { get; } = new ScaleType();
            public static ScaleType Matrix { get; } = new ScaleType();
        }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class LinearLayout : ViewGroup
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public float WeightSum { get; set; } = -1;

        /// <summary>
        /// This stub always gives wrap_content both ways. Android gives children of a vertical
        /// layout match_parent width.
        /// </summary>
        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }

            public float Weight { get; set; }
        }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// This stub keeps any value. Android clamps progress to the range up to Max.
        /// </summary>
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
    }

    public partial interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public partial interface IListAdapter : IAdapter
    {
    }

    public partial interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event EventHandler Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public virtual void NotifyDataSetChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] == null ? null : this[position] as Java.Lang.Object ?? new Java.Lang.String(this[position].ToString());
    }

    /// <summary>Shows each item's ToString in a TextView: the item layout's (the resource), or the layout's
    /// view with textViewResourceId; with no resource, a new TextView.</summary>
    public partial class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly List<T> objects;
        readonly int resource;
        readonly int textViewResourceId;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<T>()) { }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : this(context, textViewResourceId, objects.ToList()) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : this(context, textViewResourceId, 0, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
        {
            Context = context;
            this.resource = resource;
            this.textViewResourceId = textViewResourceId;
            this.objects = objects.ToList();
        }

        public new T GetItem(int position) => objects[position];

        public Context Context { get; }
        public override int Count => objects.Count;
        public override T this[int position] => objects[position];
        public override long GetItemId(int position) => position;

        public void Add(T item) { objects.Add(item); NotifyDataSetChanged(); }
        public void Clear() { objects.Clear(); NotifyDataSetChanged(); }
        /// <summary>
        /// This stub ignores the drop-down layout. Android inflates drop-down views from it.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? (resource == 0 ? new TextView(Context) : new LayoutInflater(Context).Inflate(resource, parent, false));
            // With no text view id, a view that is not a TextView gets no text in this stub.
            // Android throws IllegalStateException.
            TextView text = textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView>(textViewResourceId);
            if (text != null)
                text.Text = objects[position]?.ToString();
            return view;
        }
    }

    public abstract partial class AdapterView : ViewGroup
    {
        IListAdapter adapter;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old)
                    old.Changed -= OnAdapterChanged;
                adapter = value;
                if (adapter is BaseAdapter current)
                    current.Changed += OnAdapterChanged;
                OnAdapterChanged(this, EventArgs.Empty);
            }
        }

        public int Count => adapter?.Count ?? 0;

        /// <summary>Creates and binds every item view through the adapter.</summary>
        protected virtual void OnAdapterChanged(object sender, EventArgs e)
        {
            RemoveAllViews();
            for (int i = 0; i < Count; i++)
                AddView(adapter.GetView(i, null, this));
        }

        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            (Context as Android.App.Activity)?.OnUserInteraction();
            if (ItemClick == null)
                return false;
            ItemClick(this, new ItemClickEventArgs(this, view ?? GetChildAt(position), position, id));
            return true;
        }

        public bool PerformItemClick(int position) => PerformItemClick(GetChildAt(position), position, adapter?.GetItemId(position) ?? position);

        public bool PerformItemLongClick(int position)
        {
            if (ItemLongClick != null)
            {
                var e = new ItemLongClickEventArgs(true, this, GetChildAt(position), position, adapter?.GetItemId(position) ?? position);
                ItemLongClick(this, e);
                if (e.Handled)
                    return true;
            }
            return ShowItemContextMenu(position);
        }

        protected void RaiseItemSelected(int position)
            => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(position), position, adapter?.GetItemId(position) ?? position));

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public partial class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public partial class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public partial class ListView : AdapterView
    {
        readonly HashSet<int> checkedItems = new HashSet<int>();

        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool DrawSelectorOnTop { get; private set; }

        public void SetDrawSelectorOnTop(bool onTop) { DrawSelectorOnTop = onTop; }
        /// <summary>
        /// This stub stores checks in every case. Android ignores them when no choice mode is set,
        /// and in single-choice mode checking one item unchecks the others.
        /// </summary>
        public void SetItemChecked(int position, bool value) { if (value) checkedItems.Add(position); else checkedItems.Remove(position); }
        public bool IsItemChecked(int position) => checkedItems.Contains(position);
        public int CheckedItemPosition => checkedItems.Count == 1 ? checkedItems.First() : -1;
    }

    /// <summary>
    /// A spinner selects its first item when an adapter with items is set. As on Android, ItemSelected comes
    /// at the next layout, after the code that set the adapter or the selection has returned, and only when the
    /// selection differs from the one last told (a new adapter tells its selection again).
    /// </summary>
    public partial class Spinner : AdapterView
    {
        int selected = -1;
        int told = -1;

        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Spinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int SelectedItemPosition => selected;
        public Java.Lang.Object SelectedItem => selected >= 0 ? GetItemAtPosition(selected) : null;
        public long SelectedItemId => selected >= 0 ? Adapter?.GetItemId(selected) ?? selected : long.MinValue;

        public virtual void SetSelection(int position) => Select(position);
        public virtual void SetSelection(int position, bool animate) => Select(position);

        /// <summary>A tap on an item of the open drop-down selects it, as the drop-down does.</summary>
        public override bool PerformItemClick(View view, int position, long id)
        {
            SetSelection(position);
            // This stub raises ItemClick for a Spinner. Android throws as soon as an item click
            // listener is set on a Spinner.
            return base.PerformItemClick(view, position, id);
        }

        void Select(int position)
        {
            if (position < 0 || position >= Count || position == selected)
                return;
            selected = position;
            Android.OS.Looper.Post(TellSelection);
        }

        void TellSelection()
        {
            if (selected == told || selected < 0)
                return;
            told = selected;
            RaiseItemSelected(selected);
        }

        protected override void OnAdapterChanged(object sender, EventArgs e)
        {
            base.OnAdapterChanged(sender, e);
            if (sender == this)
                told = -1;
            if (selected >= Count)
                selected = -1;
            if (selected < 0 && Count > 0)
                Select(0);
            else if (selected >= 0 && sender == this)
                Android.OS.Looper.Post(TellSelection);
        }
    }
}
