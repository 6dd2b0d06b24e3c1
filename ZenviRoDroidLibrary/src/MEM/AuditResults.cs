namespace MEM
{
	public enum AuditResults
	{
	}
}
