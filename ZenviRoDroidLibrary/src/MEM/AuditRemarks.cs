namespace MEM
{
	/// <summary>
	/// Remarks of an audited equipment; each one is a bit of AuditDetail.MtRemark.
	/// </summary>
	public enum AuditRemarks
	{
		Roundout = 1
	}
}
