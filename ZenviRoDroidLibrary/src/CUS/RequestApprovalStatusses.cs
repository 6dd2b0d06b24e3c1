namespace CUS
{
	/// <summary>
	/// Approval states of a customer update request, overall and per approving level. The request list
	/// filters by the first three values in their order (waiting, approved, rejected), a fourth choice showing all.
	/// </summary>
	public enum RequestApprovalStatusses
	{
		Pending = 0,
		Wait = Pending,
		Approved = 1,
		Rejected = 2,
		Reverted = Rejected,
		Confirmed = Approved,
		/// <summary>The level's approval is not needed.</summary>
		None = 5
	}
}
