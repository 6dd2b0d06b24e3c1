namespace MEM
{
	public enum MemApprovalStatus
	{
	}
}
