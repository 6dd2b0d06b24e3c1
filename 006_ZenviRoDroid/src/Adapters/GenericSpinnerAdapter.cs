namespace ZenviRo.Droid.Adapters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Android.Content;
    using Android.Content.Res;
    using Android.Graphics;
    using Android.OS;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;
    using Android.Widget;


	/// <summary>
	/// Базовый адаптер для Spinner'а с элементами списка разных типов
	/// </summary>
	public class GenericSpinnerAdapter<T> : BaseAdapter<T>
	{
		///<summary>
		/// Метод для получения идентификатора элемента из списка
		/// </summary>
		public IdDelegate GetIdDelegate { get; set; }
		public delegate long IdDelegate(T t);

		///<summary>
		/// Метод для получения текста элемента из списка
		/// </summary>
		public TextDelegate GetTextDelegate { get; set; }
		public delegate String TextDelegate(T t);

		/// <summary>
		/// Null items stand for the "empty" entry: their id is long.MinValue and their text is
		/// EmptyItemText, so the caller's delegates are never called with null.
		/// </summary>
		private IdDelegate GetSafeIdDelegate => t => t == null ? long.MinValue : GetIdDelegate(t);
		private TextDelegate GetSafeTextDelegate => t => t == null ? EmptyItemText : GetTextDelegate(t);

		///<summary>
		/// Список элементов
		/// </summary>
		public List<T> Items { get; private set; } = new List<T>();

		private Context Context { get; set; }
		private LayoutInflater Inflater { get; set; }

		// Текст "пустого" элемента списка
		public String EmptyItemText { get; set; }

		//Расширенные свойства
		public bool IsSingleLine { get; set; } = true;
		public Android.Graphics.Color? ViewTextColor { get; set; }
		public float? ViewTextSize { get; set; }
		public bool FlCustomSpinnerItem { get; set; }

		/// <summary>
		/// Uses an empty string as the text of the empty entry.
		/// </summary>
		public GenericSpinnerAdapter(Context context, IdDelegate idDelegate, TextDelegate textDelegate) : this(context, idDelegate, textDelegate, string.Empty)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericSpinnerAdapter"/> class.
		/// </summary>
		/// <param name="context">Context.</param>
		/// <param name="idDelegate">Id delegate. Get id from object template</param>
		/// <param name="textDelegate">Text delegate. Get text from object template</param>
		public GenericSpinnerAdapter(Context context, IdDelegate idDelegate, TextDelegate textDelegate, String derrivedHint)
		{
			// Both delegates are required because every id and text lookup goes through them.
			if (idDelegate == null)
			{
				throw new ArgumentNullException(nameof(idDelegate));
			}

			if (textDelegate == null)
			{
				throw new ArgumentNullException(nameof(textDelegate));
			}

			Context = context;
			GetIdDelegate = idDelegate;
			GetTextDelegate = textDelegate;
			EmptyItemText = derrivedHint;
			// The inflater comes from the given context, so the context must not be null.
			Inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
		}

		#region Переопределенные методы
		/// <summary>Item access</summary>
		public override T this[int position] => Items.ElementAt(position);

		/// <summary>Count of items</summary>
		public override int Count => Items.Count();

		/// <summary>Метод получения Id элемента из списка</summary>
		public override long GetItemId(int position) => GetSafeIdDelegate(this[position]);

		/// <summary>Метод получения Значения элемента из списка</summary>
		public String GetItemValue(int position) => GetSafeTextDelegate(this[position]);

		/// <summary>Метод получения позиций элементов в списке</summary>
		public int GetItemPosition(T item) => Items.FindIndex(i => GetSafeIdDelegate(i).Equals(GetSafeIdDelegate(item)) );

		/// <summary>Метод получения позиций элементов в списке по свойству</summary>
		public int GetItemPosition(Predicate<T> predicate) => Items.FindIndex(predicate);

		/// <summary>Метод получения позиций элементов в списке по свойству</summary>
		public int GetItemPosition(long idItem) => Items.FindIndex(i => GetSafeIdDelegate(i).Equals(idItem) );
        
		/// <summary>The view that is displayed in the collapsed list mode when the user click the list.</summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var template = this[position];
			View view = null;
			TextView textView = null;

			// The custom layout keeps its own padding; the system layout gets an 8 dp left padding
			// to line up the text.
			if (this.FlCustomSpinnerItem)
			{
				view = convertView ?? Inflater.Inflate(Resource.Layout.spinner_generic_item, parent, false);
				textView = view.FindViewById<TextView>(Resource.Id.spinner_generic_text);
			}
			else
			{
				view = convertView ?? Inflater.Inflate(Android.Resource.Layout.SimpleSpinnerDropDownItem, parent, false);
				textView = view.FindViewById<TextView>(Android.Resource.Id.Text1);
				textView.SetPadding(ZenviRo.Droid.ControlLibrary.ControlUtils.ConvertDpToPixel(8), 0, 0, 0);
			}

			textView.Text = GetSafeTextDelegate(template);
			// Real items are bold and the empty entry normal, so the two are told apart at a
			// glance.
			textView.SetTypeface(null, template != null ? TypefaceStyle.Bold : TypefaceStyle.Normal);
			
			if (ViewTextColor != null)
			{
				textView.SetTextColor((Android.Graphics.Color)ViewTextColor);
			}
			else
			{
				// Without an explicit colour the collapsed text is white.
				textView.SetTextColor(Context.Resources.GetColor(Android.Resource.Color.White));
			}

			if (ViewTextSize != null)
			{
				textView.SetTextSize(ComplexUnitType.Dip, (float)ViewTextSize);
			}

			// Only switches single-line off; since views are reused, a view never goes back to
			// single-line once changed.
			if (!IsSingleLine)
			{
				textView.SetSingleLine(IsSingleLine);
			}

			return view;
		}

		/// <summary>The view that is displayed in the expanded selection list when the user click the list.</summary>
		public override View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			var template = this[position];
			// The drop-down always uses the system layout and ignores the colour and size
			// settings.
			var view = convertView ?? this.Inflater.Inflate(Android.Resource.Layout.SimpleSpinnerDropDownItem, parent, false);
			var textView = view.FindViewById<TextView>(Android.Resource.Id.Text1);
			textView.Text = GetSafeTextDelegate(template);
			textView.SetTypeface(null, template != null ? TypefaceStyle.Bold : TypefaceStyle.Normal);

			if (!IsSingleLine)
			{
				// Posted to run after layout, unlike the collapsed view which sets it at once.
				textView.Post(() =>
				{
					textView.SetSingleLine(IsSingleLine);
				});
			}

			return view;
		}
		#endregion
	}

	/// <summary>
	/// Базовый адаптер для Spinner'а
	/// </summary>
	public class GenericSpinnerAdapter : ArrayAdapter<String>
	{
		/// <summary>
		/// Plain string spinner: the collapsed view uses the simple item layout, the open list the
		/// drop-down layout.
		/// </summary>
		public GenericSpinnerAdapter(Context _context, List<String> dataList) : base(_context, Android.Resource.Layout.SimpleSpinnerItem, dataList)
		{			
			SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
		}
	}


}
