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

    using OPR;
    using Library.Global;
    using FRM;
    using Message = PDA.Message;

    /// <summary>
    /// One dashboard tile: Id is what the screen reacts to when tapped, the rest are Android
    /// resource ids for icon, caption and colour. IsActive starts true and BadgeCount starts null
    /// unless a constructor sets them.
    /// </summary>
    public class DashboardItemData
    {
        public int Id { get; set; }
        public int IconId { get; set; }
        public int TextId { get; set; }
        public int ColorId { get; set; }
        public Boolean IsActive { get; set; } = true;
        public int? BadgeCount { get; set; }

        public DashboardItemData()
        {
        }

        public DashboardItemData(int iconId, int textId)
        {
	        this.IconId = iconId;
	        this.TextId = textId;
        }

	    public DashboardItemData(int id, int iconId, int textId)
	    {
		    this.Id = id;
		    this.IconId = iconId;
		    this.TextId = textId;
	    }

	    public DashboardItemData(int id, int iconId, int textId, int colorId)
        {
	        this.Id = id;
	        this.IconId = iconId;
	        this.TextId = textId;
            this.ColorId = colorId;
        }

	    public DashboardItemData(int id, int iconId, int textId, int colorId, Boolean isActive)
	    {
		    this.Id = id;
		    this.IconId = iconId;
		    this.TextId = textId;
		    this.ColorId = colorId;
		    this.IsActive = isActive;
	    }

	    public DashboardItemData(int id, int iconId, int textId, int colorId, int? badgeCount)
	    {
		    this.Id = id;
		    this.IconId = iconId;
		    this.TextId = textId;
		    this.ColorId = colorId;
		    this.BadgeCount = badgeCount;
	    }

	    public DashboardItemData(int id, int iconId, int textId, int colorId, Boolean isActive, int? badgeCount)
	    {
		    this.Id = id;
		    this.IconId = iconId;
		    this.TextId = textId;
		    this.ColorId = colorId;
		    this.IsActive = isActive;
		    this.BadgeCount = badgeCount;
	    }

	    /// <summary>
	    /// Builds the main-screen tiles from the current user's rights, in display order. Ids are
	    /// not sequential with position, so handlers must switch on Id, never on index.
	    /// </summary>
	    public static List<DashboardItemData> GetUserMenuItems(Boolean hasVisit)
        {
            var userRights = SEC.UserRight.RetrieveRightsAsEnum();
            var dashboardItems = new List<DashboardItemData>();
            
            // With a visit the tile becomes massive commit (Id 1), otherwise finalize (Id 0). Both
            // share the same right, so exactly one of them appears.
            if (userRights.Contains(SEC.UserRights.WorkWithFinalize))
			{
				bool massiveCommitEnabled = hasVisit;

				dashboardItems.Add(massiveCommitEnabled
					? new DashboardItemData(1, Resource.Drawable.massive_commit, Resource.String.ActivityMainLoginControl_Action_MassiveCommit, Resource.Color.green_light)
					: new DashboardItemData(0, Resource.Drawable.finalize, Resource.String.ActivityMainLoginControl_Action_Finalize, Resource.Color.blue_light));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithLightDeliveryPlan))
			{
				dashboardItems.Add(new DashboardItemData(11, Resource.Drawable.import_data, Resource.String.ActivityMainLoginControl_Action_LightDeliveryPlan, Resource.Color.gray));		
            }

            if (userRights.Contains(SEC.UserRights.WorkWithAssortment))
            {
	            dashboardItems.Add(new DashboardItemData(6, Resource.Drawable.assortment, Resource.String.ActivityMainLoginControl_Action_AssortmentList, Resource.Color.blue));
            }

            if (userRights.Contains(SEC.UserRights.WorkWithDailyAssortmentRequest))
            {
	            dashboardItems.Add(new DashboardItemData(12, Resource.Drawable.request, Resource.String.ActivityMainLoginControl_Action_DailyAssortmentRequest, Resource.Color.gray));
            }

            if (userRights.Contains(SEC.UserRights.WorkWithCustomerPhoto))
			{
				dashboardItems.Add(new DashboardItemData(7, Resource.Drawable.customer_client_photos, Resource.String.ActivityMainLoginControl_Action_CustomerPhotos, Resource.Color.dark_yellow));
			}

            if (userRights.Contains(SEC.UserRights.WorkWithSalePlan))
			{
				dashboardItems.Add(new DashboardItemData(4, Resource.Drawable.customer_salepoint, Resource.String.ActivityMainLoginControl_Action_SaleBarriers, Resource.Color.orange));
			}

            if (userRights.Contains(SEC.UserRights.WorkWithStock))
			{
				dashboardItems.Add(new DashboardItemData(2, Resource.Drawable.customer_stock, Resource.String.ActivityMainLoginControl_Action_CustomerStock, Resource.Color.red));
			}

            if (userRights.Contains(SEC.UserRights.WorkWithOrders))
            {
				dashboardItems.Add(new DashboardItemData(3, Resource.Drawable.customer_order, Resource.String.ActivityMainLoginControl_Action_CustomerOrder, Resource.Color.purple));
            }
			
			if (userRights.Contains(SEC.UserRights.WorkWithMessages))
			{ 
				// The badge is the unread-message count for the logged-in user, read once when the
				// list is built; it is not refreshed until the list is rebuilt.
				dashboardItems.Add(new DashboardItemData(5, Resource.Drawable.info, Resource.String.ActivityMainLoginControl_Action_Message, Resource.Color.green, Message.GetCountOfUnreadUserMessages(User.IdUser)));
			}

			// Для всегда видимой функциональности
			dashboardItems.Add(new DashboardItemData(8, Resource.Drawable.settings, Resource.String.ActivityMainLoginControl_Action_Setting, Resource.Color.gold));
			// Settings, reports and info are added for every user, so the list is never empty and
			// always ends with Ids 8, 9, 10.
			dashboardItems.Add(new DashboardItemData(9, Resource.Drawable.reports, Resource.String.ActivityMainLoginControl_Action_Report, Resource.Color.teal));
			dashboardItems.Add(new DashboardItemData(10, Resource.Drawable.info_outline, Resource.String.ActivityMainLoginControl_Action_Info, Resource.Color.amber));

			return dashboardItems;
        }

		/// <summary>
		/// Builds the per-customer tiles. Ids here form a separate set from the main menu (0 here
		/// is massive commit, 0 there is finalize), so the two lists need separate tap handlers.
		/// </summary>
		public static List<DashboardItemData> GetCustomerMenuItems(long? idCustomer)
		{
			var userRights = SEC.UserRight.RetrieveRightsAsEnum();
			var customer = CUS.Customer.GetInstance(idCustomer);
			var dashboardItems = new List<DashboardItemData>();

			// Massive commit shows for either right; the delivery plan tile below needs
			// WorkWithFinalize alone.
			if (userRights.Contains(SEC.UserRights.WorkWithFinalize) || userRights.Contains(SEC.UserRights.WorkWithLightDeliveryPlan))
			{
				dashboardItems.Add(new DashboardItemData(0, Resource.Drawable.massive_commit, Resource.String.ActivityMainLoginControl_Action_MassiveCommit, Resource.Color.green_light));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithOrders))
			{
				dashboardItems.Add(new DashboardItemData(2, Resource.Drawable.teb_prices, Resource.String.ActivityMainLoginControl_Action_TypeSales, Resource.Color.light_blue));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithInventory))
			{
				dashboardItems.Add(new DashboardItemData(3, Resource.Drawable.old_products, Resource.String.ActivityMainLoginControl_Action_OldProducts, Resource.Color.ActivityBackground));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithReturn))
			{
				dashboardItems.Add(new DashboardItemData(4, Resource.Drawable.marketing, Resource.String.ActivityMainLoginControl_Action_Marketing, Resource.Color.green_dark));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithExpire))
			{
				dashboardItems.Add(new DashboardItemData(5, Resource.Drawable.request, Resource.String.ActivityMainLoginControl_Action_Expire, Resource.Color.gray));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithProductMove))
			{
				dashboardItems.Add(new DashboardItemData(6, Resource.Drawable.marketing_product_move, Resource.String.ActivityMainLoginControl_Action_MarketingProdMove, Resource.Color.deep_purple));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithCampaigns))
			{
				// One right adds three tiles at once, Ids 7, 8 and 9.
				dashboardItems.Add(new DashboardItemData(7, Resource.Drawable.old_products, Resource.String.ActivityMainLoginControl_Action_PromoCampaigns, Resource.Color.indigo));
				dashboardItems.Add(new DashboardItemData(8, Resource.Drawable.campaign, Resource.String.ActivityMainLoginControl_Action_Camp, Resource.Color.cyan));
				dashboardItems.Add(new DashboardItemData(9, Resource.Drawable.campaign_product_move, Resource.String.ActivityMainLoginControl_Action_CampProductMove, Resource.Color.blue_grey));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithAnketa))
			{
				dashboardItems.Add(new DashboardItemData(10, Resource.Drawable.questionnaire, Resource.String.ActivityMainLoginControl_Action_Questionnaire, Resource.Color.lime));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithFinalize))
			{
				dashboardItems.Add(new DashboardItemData(11, Resource.Drawable.files, Resource.String.ActivityMainLoginControl_Action_DeliveryPlan, Resource.Color.brown));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithStock))
			{
				dashboardItems.Add(new DashboardItemData(12, Resource.Drawable.customer_stock, Resource.String.ActivityMainLoginControl_Action_CustomerStock, Resource.Color.red));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithAssortment))
			{
				dashboardItems.Add(new DashboardItemData(13, Resource.Drawable.assortment, Resource.String.ActivityMainLoginControl_Action_AssortmentList, Resource.Color.blue));
			}

			if (userRights.Contains(SEC.UserRights.WorkWithAssortmentReController))
			{
				dashboardItems.Add(new DashboardItemData(14, Resource.Drawable.assortment_control, Resource.String.ActivityMainLoginControl_Action_AssortmentReController, Resource.Color.deep_purple));
			}

			return dashboardItems;
		}

	}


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
		public GenericSpinnerAdapter(Context context, IdDelegate idDelegate, TextDelegate textDelegate, String emptyItemText)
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
			EmptyItemText = emptyItemText;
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
