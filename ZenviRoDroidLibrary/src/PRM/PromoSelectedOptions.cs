namespace PRM
{
	/// <summary>
	/// A reward the rep chose to apply to the order.
	/// </summary>
	public partial class PromoSelectedOptions
	{
		public long? IdPromotion { get; set; }
		public long? IdPromotionRule { get; set; }
		public long? IdPromotionReward { get; set; }
	}
}
