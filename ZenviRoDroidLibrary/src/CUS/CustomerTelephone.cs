using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A phone contact of a customer (CUS_CUSTOMER_TELEPHONE). Contacts edited on the device go to the
	/// back end (VR_FL_SENT); a deleted contact stays with VALID = 0.
	/// </summary>
	public partial class CustomerTelephone : DbObject<CustomerTelephone>
	{
		public long? IdCustomerTelephone { get; set; }
		public long? IdCustomer { get; set; }
		public string DsTelephone { get; set; }
		public string DsComment { get; set; }
		/// <summary>The contact comes from the ERP.</summary>
		public bool FlErp { get; set; }
		/// <summary>The contact is known to the back end.</summary>
		public bool FlWeb { get; set; }
		public string DsUniqueKey { get; set; }
		public bool VrFlSent { get; set; }

		/// <summary>The stored contact with the id; without an id, a new one.</summary>
		public static new CustomerTelephone GetInstance(object id) => id == null ? new CustomerTelephone() : DbObject<CustomerTelephone>.GetInstance(id);
	}
}
