namespace CUS
{
	public enum AccountTypes
	{
	}
}
