using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// A promotion reward applied to an order line: the rate taken off the line's gross amount and
	/// the amounts that gives. Free goods carry a rate of 100.
	/// </summary>
	public partial class OrderDetailPromo : DbObject<OrderDetailPromo>
	{
		public long? IdOrderDetailPromo { get; set; }
		public long? IdOrderDetail { get; set; }
		public long? IdPromotion { get; set; }
		public long? IdPromotionRule { get; set; }
		public long? IdPromotionReward { get; set; }
		public long? IdPromotionType { get; set; }
		public decimal? MtPromotionRate { get; set; }
		public decimal? MtMaxDiscountRate { get; set; }
		public decimal? MtPromotionAmount { get; set; }
		public decimal? MtPromotionAmountWithVat { get; set; }
		public decimal? MtCompanyShare { get; set; }
		public bool FlFree { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public OrderDetailPromo()
		{
			DsUniqueKey = System.Guid.NewGuid().ToString();
		}
	}
}
