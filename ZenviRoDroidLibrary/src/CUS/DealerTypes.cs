namespace CUS
{
	public enum DealerTypes
	{
	}
}
