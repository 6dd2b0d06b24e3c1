namespace ORD
{
	public enum OrderTypes
	{
	}
}
