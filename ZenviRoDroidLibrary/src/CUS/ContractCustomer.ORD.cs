namespace CUS
{
	// Members the order code reads; the contract customer's own file defines them in full.
	public partial class ContractCustomer
	{
		public long? IdContractCustomer { get; set; }
		public long? IdPaymentType { get; set; }

		public ACC.PaymentTypes? PaymentType => (ACC.PaymentTypes?)IdPaymentType;
	}
}
