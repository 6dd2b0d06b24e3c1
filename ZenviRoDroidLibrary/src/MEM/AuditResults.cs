namespace MEM
{
	/// <summary>
	/// The result of one audited equipment (AuditDetail.IdResult).
	/// </summary>
	public enum AuditResults
	{
		Scanned = 1,
		NotScanned = 2,
		Problem = 3,
		Lost = 4
	}
}
