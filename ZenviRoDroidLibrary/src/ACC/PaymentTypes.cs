namespace ACC
{
	/// <summary>
	/// Ids of the payment types (ACC_PAYMENT_TYPE).
	/// </summary>
	public enum PaymentTypes
	{
		Cash = 1,
		Invoice = 2,
		/// <summary>Prepayment.</summary>
		Предоплата = 3
	}
}
