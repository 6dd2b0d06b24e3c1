namespace MEM
{
	public partial class AuditManager
	{
	}
}
