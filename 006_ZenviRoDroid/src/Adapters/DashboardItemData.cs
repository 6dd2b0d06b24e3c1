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

    using static ZenviRo.Droid.Library.Global;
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
}
