namespace SUR
{
	public enum AepDistributionTypes
	{
	}
}
