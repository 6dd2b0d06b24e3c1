namespace CUS
{
	/// <summary>
	/// Approval states of a customer update request, overall and per approving level. The request list
	/// filters by the first four values in their order (waiting, approved, rejected, dropped).
	/// </summary>
	public enum RequestApprovalStatusses
	{
		Pending = 0,
		Wait = Pending,
		Approved = 1,
		Rejected = 2,
		Reverted = 3,
		Confirmed = 4,
		/// <summary>The level's approval is not needed.</summary>
		None = 5
	}
}
