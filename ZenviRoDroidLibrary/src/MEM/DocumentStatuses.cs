namespace MEM
{
	/// <summary>
	/// Statuses of the equipment orders (OrderHeader.IdStatus). Company 1 uses the plain ones, the
	/// others the _Mondial ones; Cancel and Archived are the cancelled statuses under other names.
	/// </summary>
	public enum DocumentStatuses
	{
		Saved = 1,
		Posted = 2,
		Cancelled = 3,
		Cancel = 3,
		Saved_Mondial = 11,
		Posted_Mondial = 12,
		Cancelled_Mondial = 13,
		Archived = 13
	}
}
