namespace ACC
{
	// Members the order code reads; the payment type's own file defines them in full.
	public partial class PaymentType
	{
		public long? IdPaymentType { get; set; }
	}
}
