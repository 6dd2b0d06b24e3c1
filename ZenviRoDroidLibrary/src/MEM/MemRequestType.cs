namespace MEM
{
	/// <summary>
	/// Types of the equipment requests (RequestHeader.IdRequestType).
	/// </summary>
	public enum MemRequestType
	{
		Order = 3,
		Pickup = 4,
		Billing = 5,
		Movement = 9,
		Repair = 10
	}
}
