namespace CUS
{
	/// <summary>
	/// Account types of customers (CUS_CUSTOMER.ID_ACCOUNT_TYPE).
	/// </summary>
	public enum AccountTypes
	{
		OY_CS = 1
	}
}
