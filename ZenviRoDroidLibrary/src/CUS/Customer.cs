using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A customer (outlet) from the back end's master data (CUS_CUSTOMER), with what the screens read
	/// about it: contacts, payers, contracts, dealer, notes, surveys, equipment and so on.
	/// </summary>
	public partial class Customer : DbObject<Customer>
	{

		public long? IdCustomer { get; set; }
		public string DsCustomer { get; set; }
		public string DsTitle { get; set; }
		/// <summary>The legal name.</summary>
		public string DsOfficialTitle { get; set; }
		public string DsSignboard { get; set; }
		public string DsAddress { get; set; }
		public string DsAddressNote { get; set; }
		public string DsErpCode { get; set; }
		public string DsExternalCode { get; set; }
		/// <summary>The channel path, "Channel 1 / Channel 2 / ...".</summary>
		public string DsChannelGroup { get; set; }
		public string DsYHierarchy { get; set; }
		public string DsAbcClassification { get; set; }
		public string DsSegments { get; set; }
		public string DsCustomerSegment { get; set; }
		public string DsModelTsr { get; set; }
		public string DsDaysTsr { get; set; }
		public string DsCycleTsr { get; set; }
		/// <summary>"1" when prices to this customer include tax.</summary>
		public string DsTaxClassification { get; set; }
		/// <summary>Working hours, "HH:mm".</summary>
		public string DsTimeWorkFrom { get; set; }
		public string DsTimeWorkTo { get; set; }
		/// <summary>Desired delivery hours, "HH:mm".</summary>
		public string DsDesiredTimeDeliveryFrom { get; set; }
		public string DsDesiredTimeDeliveryTo { get; set; }
		public long? IdDealer { get; set; }
		public long? IdWarehouse { get; set; }
		public long? IdCustomerAddress { get; set; }
		/// <summary>The customer's chain in the Y hierarchy.</summary>
		public long? IdChain { get; set; }
		/// <summary>The customer's format in the Y hierarchy.</summary>
		public long? IdFormat { get; set; }
		public long? IdChannel1 { get; set; }
		public long? IdChannel2 { get; set; }
		public long? IdChannel3 { get; set; }
		public long? IdChannel4 { get; set; }
		public long? IdAccountType { get; set; }
		public decimal? MtLatitude { get; set; }
		public decimal? MtLongitude { get; set; }
		public decimal? MtIseScore { get; set; }
		/// <summary>Served by the company itself rather than through a dealer.</summary>
		public bool IsDirectCustomer { get; set; }
		/// <summary>On the route without being visited in person (orders by phone).</summary>
		public bool IsVirtualOnRoute { get; set; }
		public bool FlSeasonal { get; set; }
		/// <summary>The customer's audit has been completed.</summary>
		public bool FlAudited { get; set; }
		public bool FlDistributeFreeGoods { get; set; }
		/// <summary>The customer's coordinates were confirmed on site.</summary>
		public bool? FlGpsApproved { get; set; }
		/// <summary>A POS (equipment) audit is mandatory at each visit.</summary>
		public bool FlPosMandatory { get; set; }
		/// <summary>Set on the device when a visit to the customer starts.</summary>
		public bool VrFlVisited { get; set; }

		public AccountTypes AccountType => (AccountTypes)IdAccountType.GetValueOrDefault();

		public string DsSignBoardAndAddress => $"{DsSignboard} - {DsAddress}";

		public string DsCustomerSignboardAndTitle => $"{DsSignboard} \\ {DsTitle}";

		public string DsCustomerTitleWithSignboardAndAddress => $"{DsTitle} \\ {DsSignboard} \\ {DsAddress}";

		#region Cache

		/// <summary>Customers by id, read once and kept until the app's cached objects are cleared.</summary>
		static ConcurrentDictionary<long, Customer> Cache => AppCache.CachedCustomers;

		/// <summary>
		/// The customer with the id, from the cache when it holds it; every caller gets its own copy.
		/// </summary>
		public static new Customer GetInstance(object id)
		{
			if (id == null)
				return null;
			long key = Convert.ToInt64(id);
			if (!Cache.TryGetValue(key, out Customer customer))
			{
				customer = DbObject<Customer>.GetInstance(key);
				if (customer == null)
					return null;
				Cache[key] = customer;
			}
			return customer.GetCopy();
		}

		/// <summary>Reads all customers into the cache again.</summary>
		public static void LoadCache()
		{
			Cache.Clear();
			foreach (Customer customer in RetrieveAll())
				Cache[customer.IdCustomer.Value] = customer;
		}

		public override bool Save()
		{
			if (!base.Save())
				return false;
			Cache[IdCustomer.Value] = GetCopy();
			return true;
		}

		#endregion

		#region Visits and routes

		public static bool IsCustomerVisited(long? idCustomer)
		{
			return Convert.ToInt64(DbMapper.Scalar("SELECT VR_FL_VISITED FROM CUS_CUSTOMER WHERE ID_CUSTOMER = @p0", idCustomer) ?? 0L) == 1;
		}

		public static void SetCustomerAsVisited(long? idCustomer)
		{
			DbMapper.Execute("UPDATE CUS_CUSTOMER SET VR_FL_VISITED = 1 WHERE ID_CUSTOMER = @p0", idCustomer);
			if (idCustomer != null)
				Cache.TryRemove(idCustomer.Value, out _);
		}

		/// <summary>Whether the customer is on the visit plan (calendar) of the logged-in agent.</summary>
		public static bool IsCustomerBelongsToZCalendar(long? idCustomer)
		{
			return DbMapper.Scalar("SELECT 1 FROM CUS_VISIT_PLAN_DETAIL WHERE ID_CUSTOMER = @p0 AND ID_VISIT_PLAN = @p1", idCustomer, Global.Agent?.IdVisitPlan) != null;
		}

		/// <summary>The customers on the visit plan (calendar) of the logged-in agent.</summary>
		public static List<Customer> RetrieveCustomersFromZCalendar()
		{
			return Retrieve("ID_CUSTOMER IN (SELECT ID_CUSTOMER FROM CUS_VISIT_PLAN_DETAIL WHERE ID_VISIT_PLAN = @p0) ORDER BY DS_CUSTOMER", Global.Agent?.IdVisitPlan);
		}

		/// <summary>The customers on the visit plans of the logged-in agent's route.</summary>
		public static List<Customer> RetrieveOnRoute()
		{
			return Retrieve(
				"ID_CUSTOMER IN (SELECT d.ID_CUSTOMER FROM CUS_VISIT_PLAN_DETAIL d JOIN CUS_VISIT_PLAN p ON p.ID_VISIT_PLAN = d.ID_VISIT_PLAN WHERE p.ID_ROUTE = @p0) ORDER BY DS_CUSTOMER",
				Global.Agent?.IdRoute);
		}

		/// <summary>
		/// The customers on the visit plans of the agents, in plan order; with distinct, each customer once.
		/// </summary>
		public static List<Customer> RetrieveCustomersOnVp(List<long?> idAgents, bool distinct)
		{
			List<long?> agents = idAgents.Where(a => a != null).Distinct().ToList();
			List<Customer> customers = Query(
				"SELECT c.* FROM CUS_CUSTOMER c JOIN CUS_VISIT_PLAN_DETAIL d ON d.ID_CUSTOMER = c.ID_CUSTOMER JOIN CUS_VISIT_PLAN p ON p.ID_VISIT_PLAN = d.ID_VISIT_PLAN " +
				"WHERE p.ID_AGENT IN (" + CusDb.InList(0, agents.Count) + ") ORDER BY p.ID_VISIT_PLAN, d.MT_SEQUENCE",
				agents.Cast<object>().ToArray());
			return distinct ? customers.GroupBy(c => c.IdCustomer).Select(g => g.First()).ToList() : customers;
		}

		/// <summary>The visit plan the customer is on: the logged-in agent's when it has the customer, else the first.</summary>
		public VisitPlan GetVisitPlan()
		{
			List<VisitPlan> plans = VisitPlan.RetriveByIdCustomer(IdCustomer);
			return plans.FirstOrDefault(p => p.IdAgent != null && p.IdAgent == Global.Agent?.IdAgent) ?? plans.FirstOrDefault();
		}

		/// <summary>
		/// Null when no order was taken for the customer without a visit; else whether one of those
		/// orders is still postponed.
		/// </summary>
		public bool? HasAnyOrderWithoutVisit
		{
			get
			{
				object postponed = DbMapper.Scalar("SELECT MAX(IFNULL(FL_POSTPONED, 0)) FROM ORD_ORDER WHERE ID_CUSTOMER_DELIVERY = @p0 AND ID_VISIT IS NULL", IdCustomer);
				return postponed == null ? (bool?)null : Convert.ToInt64(postponed) == 1;
			}
		}

		/// <summary>Whether an equipment (MEM) audit of the customer is recorded on the route.</summary>
		public bool IsMemAuditFound(long? idRoute)
		{
			return DbMapper.Scalar("SELECT 1 FROM MEM_AUDIT WHERE ID_CUSTOMER = @p0 AND ID_ROUTE = @p1", IdCustomer, idRoute) != null;
		}

		#endregion

		#region Master data of the customer

		List<CustomerTelephone> telephones;

		/// <summary>The customer's phone contacts, read once; screens add and replace items in it.</summary>
		public List<CustomerTelephone> Telephones => telephones ?? (telephones = CustomerTelephone.Retrieve("ID_CUSTOMER = @p0", IdCustomer));

		/// <summary>The customers who pay for this one.</summary>
		public List<CustomerPayer> CustomerPayers => CustomerPayer.RetrieveByCustomer(IdCustomer);

		public Dealer Dealer => Dealer.GetInstance(IdDealer);

		/// <summary>The customer's attributes; empty ones when the back end sent none.</summary>
		public CustomerAttribute CustomerAttribute => CustomerAttribute.GetInstance(IdCustomer) ?? new CustomerAttribute { IdCustomer = IdCustomer };

		/// <summary>The customer's note; a new one when there is none yet.</summary>
		public CustomerNote CustomerNote => CustomerNote.RetrieveFirst("ID_CUSTOMER = @p0", IdCustomer) ?? new CustomerNote { IdCustomer = IdCustomer };

		public List<CustomerCredit> CustomerCredits => CustomerCredit.Retrieve("ID_CUSTOMER = @p0", IdCustomer);

		/// <summary>The customer's links to contracts, valid or not.</summary>
		public List<ContractCustomer> AllContractCustomers => ContractCustomer.Retrieve("ID_CUSTOMER = @p0", IdCustomer);

		/// <summary>The customer's links to contracts that are active and valid on the date (today when none).</summary>
		public List<ContractCustomer> GetValidContractCustomers(DateTime? date)
		{
			DateTime day = (date ?? DateTime.Today).Date;
			return AllContractCustomers.Where(cc =>
			{
				Contract contract = cc.Contract;
				return contract != null && contract.FlActive
					&& (contract.DtValidFrom == null || contract.DtValidFrom.Value.Date <= day)
					&& (contract.DtValidTo == null || contract.DtValidTo.Value.Date >= day);
			}).ToList();
		}

		/// <summary>
		/// The customer's price of the product in the unit: a price of the customer itself first, then
		/// one of the contract's price list, then the general one.
		/// </summary>
		public PriceHolder RetrieveSingleCustomerPrice(Contract contract, long? idProduct, long? idUnit)
		{
			return PriceHolder.Query(
				"SELECT * FROM CUS_PRICE_HOLDER WHERE ID_PRODUCT = @p0 AND (ID_UNIT = @p1 OR ID_UNIT IS NULL) " +
				"AND (ID_CUSTOMER = @p2 OR (ID_CUSTOMER IS NULL AND (ID_PRICE_LIST = @p3 OR ID_PRICE_LIST IS NULL))) " +
				"ORDER BY ID_CUSTOMER IS NULL, ID_PRICE_LIST IS NULL, ID_UNIT IS NULL LIMIT 1",
				idProduct, idUnit, IdCustomer, contract?.IdPriceList).FirstOrDefault();
		}

		public PriceHolder RetrieveSingleCustomerPrice(long? idProduct, long? idUnit) => RetrieveSingleCustomerPrice(null, idProduct, idUnit);

		/// <summary>The customer's messages.</summary>
		public List<PDA.Message> Messages => PDA.Message.Retrieve("ID_CUSTOMER = @p0", IdCustomer);

		/// <summary>The surveys the customer is involved in.</summary>
		public List<SUR.Survey> Surveys => SUR.Survey.Retrieve("ID_SURVEY IN (SELECT ID_SURVEY FROM SUR_INVOLVED_SURVEY WHERE ID_CUSTOMER = @p0)", IdCustomer);

		/// <summary>The surveys answered (not left ongoing) for the customer today.</summary>
		public List<long?> AnsweredSurveyIDs => DbMapper.Ids(
			"SELECT DISTINCT ID_SURVEY FROM SUR_RESULT WHERE ID_CUSTOMER = @p0 AND IFNULL(VR_FL_ONGOING, 0) = 0 AND date(DT_ANSWER) = date(@p1)",
			IdCustomer, DateTime.Today);

		/// <summary>The customer's AEPs (activation points).</summary>
		public List<SUR.Aep> Aeps => SUR.Aep.Query("SELECT DISTINCT a.* FROM SUR_AEP a JOIN SUR_AEP_CUSTOMER ac ON ac.ID_AEP = a.ID_AEP WHERE ac.ID_CUSTOMER = @p0 ORDER BY a.ID_AEP", IdCustomer);

		/// <summary>The customer's AEPs that are shown to the rep.</summary>
		public List<SUR.Aep> VisibleAeps => Aeps.Where(a => (a.DtStart == null || a.DtStart <= DateTime.Now) && (a.DtEnd == null || a.DtEnd >= DateTime.Today)).ToList();

		public List<SUR.AepEquipment> AepEquipments => SUR.AepEquipment.Query("SELECT e.* FROM SUR_AEP_EQUIPMENT e JOIN SUR_AEP_CUSTOMER ac ON ac.ID_AEP = e.ID_AEP WHERE ac.ID_CUSTOMER = @p0", IdCustomer);

		/// <summary>The planograms made for the customer, and those of the customer's AEPs that are made for no one customer.</summary>
		public List<SUR.AepPlanogram> AepPlanograms => SUR.AepPlanogram.Retrieve("ID_CUSTOMER = @p0 OR (ID_CUSTOMER IS NULL AND ID_AEP IN (SELECT ID_AEP FROM SUR_AEP_CUSTOMER WHERE ID_CUSTOMER = @p0))", IdCustomer);

		/// <summary>The promotions valid today.</summary>
		public List<PRM.Promotion> SuitablePromotions => PRM.Promotion.Retrieve(
			"(DT_VALID_FROM IS NULL OR date(DT_VALID_FROM) <= date(@p0)) AND (DT_VALID_TO IS NULL OR date(DT_VALID_TO) >= date(@p0))", DateTime.Today);

		/// <summary>The customer's favourite products.</summary>
		public List<PRD.FavoriteDetailSummary> FavoriteProducts => PRD.FavoriteDetailSummary.Retrieve("ID_CUSTOMER = @p0", IdCustomer);

		/// <summary>The favourite products already ordered for the customer on the route.</summary>
		public List<long?> GetFavoriteHighlights(long? idRoute)
		{
			return DbMapper.Ids(
				"SELECT DISTINCT d.ID_PRODUCT FROM ORD_ORDER_DETAIL d JOIN ORD_ORDER o ON o.ID_ORDER = d.ID_ORDER " +
				"WHERE o.ID_CUSTOMER_DELIVERY = @p0 AND o.ID_ROUTE = @p1 AND d.ID_PRODUCT IN (SELECT ID_PRODUCT FROM PRD_FAVORITE_DETAIL_SUMMARY WHERE ID_CUSTOMER = @p0)",
				IdCustomer, idRoute);
		}

		/// <summary>The stock of the customer's warehouse, by "product-unit" ("42-7").</summary>
		public Dictionary<string, decimal?> StockBalances
		{
			get
			{
				var balances = new Dictionary<string, decimal?>();
				foreach (StockBalanceRow row in DbMapper.Rows<StockBalanceRow>("SELECT ID_PRODUCT, ID_UNIT, MT_QUANTITY FROM STO_STOCK_BALANCE WHERE ID_WAREHOUSE = @p0", IdWarehouse))
					balances[$"{row.IdProduct}-{row.IdUnit}"] = row.MtQuantity;
				return balances;
			}
		}

		/// <summary>The customer's stock statistics of the last visits; empty when the back end sent none.</summary>
		public CustomerStockInformation CustomerStockInformation => CustomerStockInformation.GetInstance(IdCustomer) ?? new CustomerStockInformation { IdCustomer = IdCustomer };

		/// <summary>The customer's stock statistics, by product: what the order recommendations start from.</summary>
		public Dictionary<long?, STO.CustomerStockStatisticDetail> RecommendedProducts => CustomerStockInformation.Details;

		class StockBalanceRow
		{
			public long? IdProduct { get; set; }
			public long? IdUnit { get; set; }
			public decimal? MtQuantity { get; set; }
		}

		#endregion
	}
}
