using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	/// <summary>
	/// What a rule gives: a discount rate on the lines the rule counts, or free goods (a product, or
	/// one product of a group, in a quantity and unit). MtCompanyShare is the part the company bears.
	/// </summary>
	public partial class PromotionReward : DbObject<PromotionReward>
	{
		public long? IdPromotionReward { get; set; }
		public long? IdPromotionRule { get; set; }
		public string DsRewardDescription { get; set; }
		public decimal? MtDiscountRate { get; set; }
		public long? IdProduct { get; set; }
		public long? IdProductGroup { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtQuantity { get; set; }
		public decimal? MtCompanyShare { get; set; }

		public bool IsDiscount => MtDiscountRate.GetValueOrDefault() > 0;
	}
}
