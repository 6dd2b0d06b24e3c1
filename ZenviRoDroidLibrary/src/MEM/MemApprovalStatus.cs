namespace MEM
{
	/// <summary>
	/// Approval statuses of the equipment requests (RequestHeader.IdApprovalStatus and IdApprovalStatusNew).
	/// </summary>
	public enum MemApprovalStatus
	{
		Approved = 13,
		Rejected = 14,
		ModificationRequested = 15
	}
}
