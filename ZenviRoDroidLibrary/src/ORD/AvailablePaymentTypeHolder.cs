using System.Collections.Generic;

namespace ORD
{
	/// <summary>
	/// The payment types an order under a contract may have, the one it gets at first and whether
	/// the rep may change it.
	/// </summary>
	public partial class AvailablePaymentTypeHolder
	{
		public List<ACC.PaymentType> AvailablePaymentTypes { get; set; } = new List<ACC.PaymentType>();

		public long? DefaultPaymentType { get; set; }

		public bool AllowChangingPaymentType { get; set; }
	}
}
