namespace CUS
{
	/// <summary>
	/// Types of dealers (CUS_DEALER.ID_DEALER_TYPE).
	/// </summary>
	public enum DealerTypes
	{
		Salesman = 1,
		SuperMarket = 2,
		Pharmacy = 3,
		FarmersMarket = 4,
		TSH_ASM = 5
	}
}
