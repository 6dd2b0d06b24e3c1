namespace PRD
{
	public enum ProductTypes
	{
	}
}
