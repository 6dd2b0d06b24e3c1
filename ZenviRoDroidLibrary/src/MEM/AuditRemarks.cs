namespace MEM
{
	public enum AuditRemarks
	{
	}
}
