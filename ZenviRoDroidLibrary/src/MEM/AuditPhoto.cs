namespace MEM
{
	public static partial class AuditPhoto
	{
	}
}
