namespace PRM
{
	/// <summary>
	/// A discount reward the order has earned and that is not applied yet.
	/// </summary>
	public partial class PromoDiscountOptions
	{
		public long? IdPromotion { get; set; }
		public long? IdPromotionRule { get; set; }
		public long? IdPromotionReward { get; set; }
		public string DsReward { get; set; }
		public decimal? MtDiscountRate { get; set; }
		public ApplicationModes? ApplicationMode { get; set; }
	}
}
