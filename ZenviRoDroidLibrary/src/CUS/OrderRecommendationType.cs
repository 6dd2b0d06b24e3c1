namespace CUS
{
	public enum OrderRecommendationType
	{
	}
}
