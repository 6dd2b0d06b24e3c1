namespace MEM
{
	public enum DocumentStatuses
	{
	}
}
