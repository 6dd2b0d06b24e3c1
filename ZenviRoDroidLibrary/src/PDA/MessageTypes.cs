namespace PDA
{
	/// <summary>The ids of the kinds of PDA_MESSAGE.</summary>
	public enum MessageTypes
	{
		/// <summary>From the user's supervisor, to the user.</summary>
		SUPERVISOR = 1,
		/// <summary>About a customer, shown at the customer.</summary>
		FROM_CUSTOMER = 2
	}
}
