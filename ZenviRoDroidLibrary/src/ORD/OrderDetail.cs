using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// A line of an order: product, unit and quantity with its prices, discounts and weights. The
	/// amounts without "WithVat" are net of tax. A line taken off the order stays with Valid false,
	/// so that a stored line is sent as removed.
	/// </summary>
	public partial class OrderDetail : DbObject<OrderDetail>
	{
		public long? IdOrderDetail { get; set; }
		public long? IdOrder { get; set; }
		public long? IdProduct { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtQuantity { get; set; }
		public long? IdOrderDetailType { get; set; }
		public long? IdOrderDetailStatus { get; set; }
		public int? MtLineNumber { get; set; }
		/// <summary>Tells lines of the same product apart; a Guid given when the line is made.</summary>
		public string DsProcessNo { get; set; }
		public PRD.ProductTypes? VrProductType { get; set; }
		public string VrDsProduct { get; set; }
		public string VrDsProductNo { get; set; }
		public decimal? MtQuantityBilled { get; set; }
		public decimal? MtQuantityShipped { get; set; }
		public decimal? MtPriceUnit { get; set; }
		public decimal? MtPriceUnitWithVat { get; set; }
		/// <summary>Unit price times quantity.</summary>
		public decimal? MtPriceGross { get; set; }
		public decimal? MtPriceGrossWithVat { get; set; }
		public decimal? MtDiscountCustomerRate { get; set; }
		public decimal? MtDiscountCustomer { get; set; }
		public decimal? MtDiscountCustomerWithVat { get; set; }
		/// <summary>The customer discount plus the promotions' amounts.</summary>
		public decimal? MtDiscountTotal { get; set; }
		public decimal? MtDiscountTotalWithVat { get; set; }
		/// <summary>Gross less the total discount.</summary>
		public decimal? MtPriceNet { get; set; }
		public decimal? MtTaxRate { get; set; }
		public decimal? MtTaxAmount { get; set; }
		public decimal? MtWeightNet { get; set; }
		public decimal? MtWeightGross { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public OrderDetail()
		{
			DsUniqueKey = System.Guid.NewGuid().ToString();
		}

		public OrderDetailTypes? OrderDetailType
		{
			get { return (OrderDetailTypes?)IdOrderDetailType; }
			set { IdOrderDetailType = (long?)value; }
		}

		public OrderStatuses? OrderDetailStatus
		{
			get { return (OrderStatuses?)IdOrderDetailStatus; }
			set { IdOrderDetailStatus = (long?)value; }
		}

		public PRD.ProductCache ProductCache => PRD.ProductCache.GetInstance(IdProduct);

		public PRD.Product Product => PRD.Product.GetInstance(IdProduct);

		public PRD.Unit Unit => PRD.Unit.GetInstance(IdUnit);

		List<OrderDetailPromo> promotions;
		/// <summary>The promotions on the line; the stored ones are read on first use.</summary>
		public List<OrderDetailPromo> Promotions => promotions ?? (promotions = IdOrderDetail.HasValue ? OrderDetailPromo.Retrieve("ID_ORDER_DETAIL = @p0", IdOrderDetail) : new List<OrderDetailPromo>());

		public string DsQuantity => string.Format("{0:0.###} {1}", MtQuantity, Unit?.DsUnitShort);

		public string DsPriceUnitWithVat => Order.FormatAmount(MtPriceUnitWithVat);

		public string DsPriceGrossWithVat => Order.FormatAmount(MtPriceGrossWithVat);

		public string DsDiscountTotalWithVat => Order.FormatAmount(MtDiscountTotalWithVat);
	}
}
