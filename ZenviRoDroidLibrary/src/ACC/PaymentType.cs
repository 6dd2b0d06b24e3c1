using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	/// <summary>
	/// A way an order is paid (ACC_PAYMENT_TYPE, ids as in PaymentTypes).
	/// </summary>
	public partial class PaymentType : DbObject<PaymentType>
	{
		public long? IdPaymentType { get; set; }
		public string DsPaymentType { get; set; }
	}
}
