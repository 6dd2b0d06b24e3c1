namespace SUR
{
	/// <summary>
	/// Ids of SUR_AEP_DISTRIBUTION_TYPE: None and Active allow the promotion price, Passive only the out of
	/// communication answer.
	/// </summary>
	public enum AepDistributionTypes
	{
		None = 1,
		Active = 2,
		Passive = 3
	}
}
