namespace PRM
{
	/// <summary>
	/// A promotion rule applied to the lines of an order.
	/// </summary>
	public partial class AppliedPromotion
	{
		public long? IdPromotion { get; set; }
		public long? IdPromotionRule { get; set; }
	}
}
