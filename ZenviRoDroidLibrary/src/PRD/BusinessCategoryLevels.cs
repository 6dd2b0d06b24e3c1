namespace PRD
{
	/// <summary>
	/// Level of a business category in the product tree (a product's IdBusinessCategory1..3).
	/// </summary>
	public enum BusinessCategoryLevels
	{
		One = 1,
		Two = 2,
		Three = 3
	}
}
