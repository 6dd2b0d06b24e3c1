namespace ORD
{
	/// <summary>
	/// The kind of an order. A traditional-trade order (TT) is the one the promotion engine runs
	/// for, with no limit on promotions: Unlimited names the same value.
	/// </summary>
	public enum OrderTypes
	{
		TT = 1,
		Unlimited = TT,
		ASM = 2,
		Picking = 3,
		Sales = 4,
		Return = 5
	}
}
