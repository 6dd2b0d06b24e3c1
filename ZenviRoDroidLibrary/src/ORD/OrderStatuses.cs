namespace ORD
{
	public enum OrderStatuses
	{
	}
}
