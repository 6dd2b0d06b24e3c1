namespace POS
{
	/// <summary>
	/// Kinds of trade equipment transactions (POS.Transaction.IdTransactionType).
	/// </summary>
	public enum TransactionTypes
	{
		/// <summary>Equipment taken from the warehouse to the customer.</summary>
		PickUp = 1,
		/// <summary>Equipment taken back from the customer to the warehouse.</summary>
		Return = 2,
		/// <summary>Equipment moved from the customer to another customer.</summary>
		Move = 3
	}
}
