using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// A customer order the rep takes on the device: header, lines (OrderDetails) and totals. It is
	/// delivered to IdCustomerDelivery and billed to IdCustomer (a payer of the delivery customer).
	/// The promotion options the engine offers and the ones the rep chose live with the order while
	/// it is edited.
	/// </summary>
	public partial class Order : DbObject<Order>
	{
		public long? IdOrder { get; set; }
		public string DsUniqueKey { get; set; }
		public long? IdAgent { get; set; }
		public long? IdRoute { get; set; }
		public long? IdSalesOrg { get; set; }
		public long? IdDealer { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdCustomerDelivery { get; set; }
		public long? IdAddressDelivery { get; set; }
		public long? IdVisit { get; set; }
		public long? IdWarehouse { get; set; }
		public long? IdContract { get; set; }
		public long? IdContractCustomer { get; set; }
		public long? IdPaymentType { get; set; }
		public long? IdOrderType { get; set; }
		public long? IdOrderStatus { get; set; }
		public long? IdAsmPushPromotion { get; set; }
		public DateTime? DtOrder { get; set; }
		public DateTime? DtShipment { get; set; }
		/// <summary>Kept on the device and not sent until the rep releases it.</summary>
		public bool FlPostponed { get; set; }
		public bool FlDiscountNotSpread { get; set; }
		public bool FlUnitPriceIncludeTax { get; set; }
		/// <summary>The comment.</summary>
		public string DsNote { get; set; }
		/// <summary>The financial comment.</summary>
		public string DsNote2 { get; set; }
		public long? IdGroupCode1 { get; set; }
		public long? IdGroupCode2 { get; set; }
		public long? IdGroupCode3 { get; set; }
		public long? IdGroupCode4 { get; set; }
		public long? IdGroupCode5 { get; set; }
		public decimal? MtAmountGross { get; set; }
		public decimal? MtAmountGrossWithVat { get; set; }
		public decimal? MtDiscountTotal { get; set; }
		public decimal? MtDiscountTotalWithVat { get; set; }
		/// <summary>Gross less discounts, without tax.</summary>
		public decimal? MtNetAmount { get; set; }
		public decimal? MtTaxAmount { get; set; }
		/// <summary>What the customer pays: gross less discounts, with tax.</summary>
		public decimal? MtTotalAmount { get; set; }
		public bool VrFlSent { get; set; }

		public Order()
		{
			DsUniqueKey = Guid.NewGuid().ToString();
		}

		/// <summary>
		/// The stored order with the id; when there is none, a new order whose IdOrder is null.
		/// </summary>
		public Order(long? idOrder) : this()
		{
			Order stored = DbObject<Order>.GetInstance(idOrder);
			if (stored == null)
				return;
			foreach (PropertyInfo property in typeof(Order).GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
					property.SetValue(this, property.GetValue(stored));
		}

		/// <summary>The stored order with the id; when there is none, a new order whose IdOrder is null.</summary>
		public static new Order GetInstance(object id) => DbObject<Order>.GetInstance(id) ?? new Order();

		public OrderTypes? OrderType
		{
			get { return (OrderTypes?)IdOrderType; }
			set { IdOrderType = (long?)value; }
		}

		public OrderStatuses? OrderStatus
		{
			get { return (OrderStatuses?)IdOrderStatus; }
			set { IdOrderStatus = (long?)value; }
		}

		public ACC.PaymentTypes? PaymentType => (ACC.PaymentTypes?)IdPaymentType;

		/// <summary>The customer billed.</summary>
		public CUS.Customer Customer => CUS.Customer.GetInstance(IdCustomer);

		/// <summary>The customer delivered to, the one the order is taken for.</summary>
		public CUS.Customer CustomerDelivery => CUS.Customer.GetInstance(IdCustomerDelivery);

		public CUS.ContractCustomer ContractCustomer => CUS.ContractCustomer.GetInstance(IdContractCustomer);

		/// <summary>The order's contract; an empty one while none is chosen.</summary>
		public CUS.Contract Contract => CUS.Contract.GetInstance(IdContract) ?? new CUS.Contract();

		List<OrderDetail> orderDetails;
		/// <summary>The lines, the stored ones read on first use. New lines are added here and saved with the order.</summary>
		public List<OrderDetail> OrderDetails => orderDetails ?? (orderDetails = IdOrder.HasValue ? OrderDetail.Retrieve("ID_ORDER = @p0 ORDER BY MT_LINE_NUMBER, ID_ORDER_DETAIL", IdOrder) : new List<OrderDetail>());

		/// <summary>The rewards the rep chose to apply.</summary>
		public List<PRM.PromoSelectedOptions> SelectedOptions { get; } = new List<PRM.PromoSelectedOptions>();

		/// <summary>Free goods the order has earned and that are not on it yet.</summary>
		public List<PRM.PromoFreeProductOptions> FreeProductOptions { get; } = new List<PRM.PromoFreeProductOptions>();

		/// <summary>Discounts the order has earned and that are not applied yet.</summary>
		public List<PRM.PromoDiscountOptions> DiscountOptions { get; } = new List<PRM.PromoDiscountOptions>();

		/// <summary>What the rep is told after the order is saved.</summary>
		public List<string> Warnings { get; } = new List<string>();

		ProductFilterResult productFilter;
		/// <summary>The products the order may hold; RefreshProductFilter works them out again.</summary>
		public ProductFilterResult ProductFilter => productFilter ?? (productFilter = ProductFilterResult.GetMainProductCoverage(DtOrder ?? DateTime.Today, CustomerDelivery));

		public void RefreshProductFilter()
		{
			productFilter = ProductFilterResult.GetMainProductCoverage(DtOrder ?? DateTime.Today, CustomerDelivery);
		}

		/// <summary>
		/// Takes off the lines whose product has no price for the customer under the order's contract
		/// (after the contract changed); they stay in the list, not valid. The kept lines take the
		/// contract's price.
		/// </summary>
		public void RemoveOrderDetailsNotBelongToContract()
		{
			CUS.Customer customer = CustomerDelivery;
			CUS.Contract contract = Contract;
			foreach (OrderDetail orderDetail in OrderDetails.Where(d => d.Valid))
			{
				CUS.PriceHolder price = customer.RetrieveSingleCustomerPrice(contract, orderDetail.IdProduct, orderDetail.IdUnit);
				if (price == null)
				{
					orderDetail.Valid = false;
					continue;
				}
				orderDetail.MtPriceUnit = price.MtPrice;
				orderDetail.MtPriceUnitWithVat = price.MtPriceWithVat;
				orderDetail.MtTaxRate = price.MtTaxRate;
				orderDetail.MtPriceGross = price.MtPrice.GetValueOrDefault() * orderDetail.MtQuantity.GetValueOrDefault();
				orderDetail.MtPriceGrossWithVat = price.MtPriceWithVat.GetValueOrDefault() * orderDetail.MtQuantity.GetValueOrDefault();
				orderDetail.MtDiscountCustomer = Math.Round(orderDetail.MtPriceGross.Value * orderDetail.MtDiscountCustomerRate.GetValueOrDefault() / 100, 2);
				orderDetail.MtDiscountCustomerWithVat = Math.Round(orderDetail.MtPriceGrossWithVat.Value * orderDetail.MtDiscountCustomerRate.GetValueOrDefault() / 100, 2);
			}
			CalculateOrderDetails(OrderDetails, false);
		}

		/// <summary>The group code (attribute) 1..5.</summary>
		public long? IdGroupCode(int index)
		{
			switch (index)
			{
				case 1: return IdGroupCode1;
				case 2: return IdGroupCode2;
				case 3: return IdGroupCode3;
				case 4: return IdGroupCode4;
				case 5: return IdGroupCode5;
				default: return null;
			}
		}

		/// <summary>
		/// Works out each valid line's number, promotion amounts (the rate of the line's gross),
		/// total discount, net amount and tax. With clearPromotions the lines' promotions are taken
		/// off first.
		/// </summary>
		public static void CalculateOrderDetails(List<OrderDetail> orderDetails, bool clearPromotions)
		{
			int lineNumber = 0;
			foreach (OrderDetail orderDetail in orderDetails.Where(d => d.Valid))
			{
				orderDetail.MtLineNumber = ++lineNumber;

				if (clearPromotions)
					orderDetail.Promotions.ForEach(p => p.Valid = false);

				decimal gross = orderDetail.MtPriceGross.GetValueOrDefault();
				decimal grossWithVat = orderDetail.MtPriceGrossWithVat.GetValueOrDefault();
				decimal promotionAmount = 0;
				decimal promotionAmountWithVat = 0;
				foreach (OrderDetailPromo promotion in orderDetail.Promotions.Where(p => p.Valid))
				{
					promotion.MtPromotionAmount = Math.Round(gross * promotion.MtPromotionRate.GetValueOrDefault() / 100, 2);
					promotion.MtPromotionAmountWithVat = Math.Round(grossWithVat * promotion.MtPromotionRate.GetValueOrDefault() / 100, 2);
					promotionAmount += promotion.MtPromotionAmount.Value;
					promotionAmountWithVat += promotion.MtPromotionAmountWithVat.Value;
				}

				// The discounts never take a line below zero.
				orderDetail.MtDiscountTotal = Math.Min(gross, orderDetail.MtDiscountCustomer.GetValueOrDefault() + promotionAmount);
				orderDetail.MtDiscountTotalWithVat = Math.Min(grossWithVat, orderDetail.MtDiscountCustomerWithVat.GetValueOrDefault() + promotionAmountWithVat);
				orderDetail.MtPriceNet = gross - orderDetail.MtDiscountTotal;
				orderDetail.MtTaxAmount = Math.Round(orderDetail.MtPriceNet.Value * orderDetail.MtTaxRate.GetValueOrDefault() / 100, 2);
			}
		}

		/// <summary>Sums the valid lines into the order's totals.</summary>
		public void CalculateHeader()
		{
			List<OrderDetail> validDetails = OrderDetails.Where(d => d.Valid).ToList();
			MtAmountGross = validDetails.Sum(d => d.MtPriceGross.GetValueOrDefault());
			MtAmountGrossWithVat = validDetails.Sum(d => d.MtPriceGrossWithVat.GetValueOrDefault());
			MtDiscountTotal = validDetails.Sum(d => d.MtDiscountTotal.GetValueOrDefault());
			MtDiscountTotalWithVat = validDetails.Sum(d => d.MtDiscountTotalWithVat.GetValueOrDefault());
			MtNetAmount = MtAmountGross - MtDiscountTotal;
			MtTaxAmount = validDetails.Sum(d => d.MtTaxAmount.GetValueOrDefault());
			MtTotalAmount = MtAmountGrossWithVat - MtDiscountTotalWithVat;
		}

		/// <summary>The quantity of the valid lines in cases (the big unit); lines the product cannot convert count nothing.</summary>
		public decimal? MtCasesAmount()
		{
			return OrderDetails.Where(d => d.Valid)
				.Sum(d => d.MtQuantity.GetValueOrDefault() * (d.ProductCache?.UnitMultiplier(d.IdUnit, (long)PRD.Units.Big)).GetValueOrDefault());
		}

		/// <summary>The number of different products on the valid lines.</summary>
		public int? MtSkuAmount() => OrderDetails.Where(d => d.Valid).Select(d => d.IdProduct).Distinct().Count();

		public string DsAmountGross => FormatAmount(MtAmountGross);
		public string DsAmountGrossWithVat => FormatAmount(MtAmountGrossWithVat);
		public string DsDiscountTotal => FormatAmount(MtDiscountTotal);
		public string DsDiscountTotalWithVat => FormatAmount(MtDiscountTotalWithVat);
		public string DsNetAmount => FormatAmount(MtNetAmount);
		public string DsTotalAmount => FormatAmount(MtTotalAmount);
		public string DsShipment => DtShipment?.ToShortDateString();

		internal static string FormatAmount(decimal? amount) => amount.GetValueOrDefault().ToString("N2", CultureInfo.CurrentCulture);

		public string GetErrorText(string separator) => string.Join(separator, Errors);

		protected override void Validate()
		{
			if (!IdCustomerDelivery.HasValue)
				Errors.Add("The order has no customer.");
			if (!DtOrder.HasValue)
				Errors.Add("The order has no date.");
		}

		/// <summary>The postponed orders that are not cancelled, oldest first.</summary>
		public static List<Order> RetrievePostponed() =>
			Retrieve("FL_POSTPONED = 1 AND IFNULL(ID_ORDER_STATUS, 0) <> @p0 ORDER BY DT_ORDER", OrderStatuses.Deleted);

		/// <summary>The customer's orders that are not cancelled; with a visit, only those taken in it.</summary>
		public static List<Order> RetrieveByCustomer(long? idCustomer, long? idVisit = null) =>
			Retrieve("ID_CUSTOMER_DELIVERY = @p0 AND IFNULL(ID_ORDER_STATUS, 0) <> @p1 AND (@p2 IS NULL OR ID_VISIT = @p2) ORDER BY DT_ORDER",
				idCustomer, OrderStatuses.Deleted, idVisit);
	}
}
