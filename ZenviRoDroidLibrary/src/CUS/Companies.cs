namespace CUS
{
	public enum Companies
	{
	}
}
