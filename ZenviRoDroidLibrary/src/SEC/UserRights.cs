namespace SEC
{
	/// <summary>
	/// Rights that open the app's functions; the value is SEC_USER_RIGHT.ID_RIGHT.
	/// </summary>
	public enum UserRights
	{
		/// <summary>
		/// These numbers are stored ids. Existing values must not change or be reused, and new
		/// rights go after 27.
		/// </summary>
		WorkWithFinalize = 1,
		WorkWithLightDeliveryPlan = 2,
		WorkWithAssortment = 3,
		WorkWithDailyAssortmentRequest = 4,
		WorkWithCustomerPhoto = 5,
		WorkWithSalePlan = 6,
		WorkWithStock = 7,
		WorkWithOrders = 8,
		WorkWithMessages = 9,
		WorkWithInventory = 10,
		WorkWithReturn = 11,
		WorkWithExpire = 12,
		WorkWithProductMove = 13,
		WorkWithCampaigns = 14,
		WorkWithAssortmentReController = 15,
		WorkWithAnketa = 16,
		SaleReturnsWithoutVisitVisualization = 17,
		CustomerSaleHistoryVisualization = 18,
		AccountStatementVisualization = 19,
		VisString_SalesHistory = 20,
		VisString_DSRReport = 21,
		VisString_KpiRoute = 22,
		VisString_PromoReport = 23,
		VisString_PosTransactionReport = 24,
		VisString_Vdoc = 25,
		VisString_CashOrderReport = 26,
		VisString_PhotoReporting = 27
	}
}
