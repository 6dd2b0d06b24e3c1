using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A customer's link to a contract (CUS_CONTRACT_CUSTOMER): the outlets it delivers to and its payer
	/// (FL_PAYER), with the payment type.
	/// </summary>
	public partial class ContractCustomer : DbObject<ContractCustomer>
	{
		public long? IdContractCustomer { get; set; }
		public long? IdContract { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdPaymentType { get; set; }
		public bool FlPayer { get; set; }

		public ACC.PaymentTypes PaymentType => (ACC.PaymentTypes)IdPaymentType.GetValueOrDefault();

		public Contract Contract => Contract.GetInstance(IdContract);

		/// <summary>The payer's link of the contract.</summary>
		public static ContractCustomer RetrivePayerByIdContract(long? idContract)
		{
			return RetrieveFirst("ID_CONTRACT = @p0 AND FL_PAYER = 1", idContract);
		}
	}
}
