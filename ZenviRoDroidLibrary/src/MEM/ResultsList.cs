namespace MEM
{
	public enum ResultsList
	{
	}
}
