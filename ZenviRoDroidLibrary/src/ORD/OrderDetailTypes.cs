namespace ORD
{
	public enum OrderDetailTypes
	{
	}
}
