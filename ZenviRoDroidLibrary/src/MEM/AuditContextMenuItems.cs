namespace MEM
{
	public enum AuditContextMenuItems
	{
	}
}
