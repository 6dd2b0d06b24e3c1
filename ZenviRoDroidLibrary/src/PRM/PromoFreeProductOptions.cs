namespace PRM
{
	/// <summary>
	/// Free goods the order has earned and that are not on the order yet: a product (IdProduct) or a
	/// product to choose from a group (IdProductGroup), up to MtQuantity in IdUnit.
	/// </summary>
	public partial class PromoFreeProductOptions
	{
		public long? IdPromotion { get; set; }
		public long? IdPromotionRule { get; set; }
		public long? IdPromotionReward { get; set; }
		public long? IdProduct { get; set; }
		public long? IdProductGroup { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtQuantity { get; set; }
		public string DsInfo { get; set; }
		public ApplicationModes? ApplicationMode { get; set; }
	}
}
