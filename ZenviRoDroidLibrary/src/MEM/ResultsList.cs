namespace MEM
{
	/// <summary>
	/// Results as the audit list colours them; NoMatch is the equipment that was not found (AuditResults.NotScanned).
	/// </summary>
	public enum ResultsList
	{
		NoMatch = 2
	}
}
