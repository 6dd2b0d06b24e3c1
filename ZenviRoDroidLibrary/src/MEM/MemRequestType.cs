namespace MEM
{
	public enum MemRequestType
	{
	}
}
