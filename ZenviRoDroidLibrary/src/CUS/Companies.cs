namespace CUS
{
	/// <summary>
	/// The company a user works for (SEC_USER.ID_COMPANY); some screens behave per company.
	/// </summary>
	public enum Companies
	{
		ADM = 1,
		Fensavel = 2,
		Melmedor = 3,
		Az = 4,
		CITY = 5,
		Distributor = 6,
		HereNow = 7,
		MEC = 8,
		TATP = 9,
		VENDA = 10
	}
}
