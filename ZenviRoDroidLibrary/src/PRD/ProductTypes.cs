namespace PRD
{
	/// <summary>
	/// Values start at 1, so default(ProductTypes), which is 0, names no member.
	/// </summary>
	public enum ProductTypes
	{
		GENERAL = 1,
		PavilionPrice = 2
	}
}
