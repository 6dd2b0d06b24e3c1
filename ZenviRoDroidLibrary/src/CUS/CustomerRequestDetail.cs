using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// One changed field of a customer update request (CUS_CUSTOMER_REQUEST_DETAIL): the old and the
	/// new value as text.
	/// </summary>
	public partial class CustomerRequestDetail : DbObject<CustomerRequestDetail>
	{
		public long? IdCustomerRequestDetail { get; set; }
		public long? IdCustomerRequest { get; set; }
		public long? IdRequestAttribute { get; set; }
		public string DsOldValue { get; set; }
		public string DsNewValue { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		public RequestAttribute RequestAttribute => RequestAttribute.GetInstance(IdRequestAttribute) ?? new RequestAttribute { IdRequestAttribute = IdRequestAttribute };
	}
}
