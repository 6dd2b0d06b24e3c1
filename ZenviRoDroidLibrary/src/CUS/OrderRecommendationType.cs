namespace CUS
{
	/// <summary>
	/// How recommended order quantities are rounded; the order screen lists the values from 1 on.
	/// </summary>
	public enum OrderRecommendationType
	{
		None = 0,
		SmallUnit = 1,
		LargeUnitRoundToUp = 2,
		LargeUnitRoundToDown = 3,
		SmallUnitRoundToUp = 4,
		SmallUnitRoundToDown = 5
	}
}
