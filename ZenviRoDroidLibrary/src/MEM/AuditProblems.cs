namespace MEM
{
	public enum AuditProblems
	{
	}
}
