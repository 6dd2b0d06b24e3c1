namespace PRM
{
	public enum PromotionTypes
	{
	}
}
