namespace MEM
{
	/// <summary>
	/// Ids and order of the items of the audit list's context menu.
	/// </summary>
	public enum AuditContextMenuItems
	{
		Lost = 1,
		RetrieveDetail = 2,
		ClearDetail = 3,
		PickUp = 4,
		TakePhoto = 5,
		Movement = 6
	}
}
