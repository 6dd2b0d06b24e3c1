namespace SUR
{
	public enum AssortmentListTypes
	{
	}
}
